/*
 * Drives the menus, loading, gameplay HUD and result screens from one LateUpdate state machine
 * whose state lives in static fields of Ana. Ana.m picks the screen, and Ana.m4a, m5a, m7a and m8a
 * pick the step inside a screen. Ana.re_b asks for the current step to run on the next frame. A
 * step that must keep going, such as a timer or an ad poll, raises re_b again itself, while a
 * one-shot step leaves it cleared. Start builds the 40 level buttons and opens the level info
 * screen, and Ana.re2_b separately asks for every button's lock and star sprites to be redrawn.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;


/// <summary>
/// Shared screen state is read from and written to the statics of Ana. Its own fields only hold a
/// throttle counter, the cached mission text and per-level one-shot values.
/// </summary>
public class MenuMono : MonoBehaviour {

    /// <summary>
    /// Call counter for ReLabels; the two time labels are rebuilt only when it passes 3, so on
    /// every fourth call.
    /// </summary>
    uint c;
    /// <summary>
    /// Last text built by MissionLabel; the gameplay and pause screens read this field instead of
    /// building the mission text again.
    /// </summary>
    string mission_s;
    float pre_t;

    /// <summary>
    /// Unscaled seconds since Ana.gecis_bloke_b was last cleared. It is not reset when the block is
    /// set, so a block set elsewhere lasts at most about 15 seconds.
    /// </summary>
    float gecis_bloke_c;
    /// <summary>
    /// Raised when a level starts loading and consumed on the first gameplay frame, so the banner
    /// choice is made once per level start.
    /// </summary>
    bool banner_oyunici_b;

    // Use this for initialization
    void Start () {
        c=0;

        // Buttons are looked up by a three-digit one-based name: index 0 gives "v001" and index 22
        // gives "v023". GameObject.Find returns null for a missing or inactive object, and
        // YildizLock would then throw on that entry.
        Ana.lev_go = new GameObject[40];
        int i=0;
        string nn="v";
        for(i=0;i<40;i++) {
            
            // The number in the name is one-based, so array index i maps to the name of level i+1.
            int j=i+1;
            if(j<10) {
                nn="v00"+j;
            } else if(j<100) {
                nn="v0"+j;
            } else {
                nn="v"+j;
            }
            Ana.lev_go[i]=GameObject.Find(nn);
        }
        // All buttons are found first, then each one's lock and star sprites are drawn from the
        // saved data in Ana.levs.
        for(i=0;i<40;i++) {
            YildizLock(Ana.lev_go[i],i);
        }

        // Initial layout has the background, level list and control panel on and the rest off.
        // panel_oyna, panel_loading and panel_select keep their scene state until a LateUpdate
        // case sets them.
        NGUITools.SetActive(Ana.panel_bg, true);
        NGUITools.SetActive(Ana.panel_levels, true);
        NGUITools.SetActive(Ana.panel_pause, false);
        NGUITools.SetActive(Ana.panel_ctrl, true);
        NGUITools.SetActive(Ana.panel_play, false);
        NGUITools.SetActive(Ana.panel_oyunbitti, false);
        NGUITools.SetActive(Ana.panel_aferin, false);
        NGUITools.SetActive(Ana.panel_msg, false);
        NGUITools.SetActive(Ana.panel_puananim, false);
        NGUITools.SetActive(Ana.panel_credits, false);
        NGUITools.SetActive(Ana.panel_settings, false);

        // Both refresh flags are raised so the first LateUpdate, which runs after Start, redraws
        // the buttons and runs the case chosen below.
        Ana.re_b=true;
        Ana.re2_b=true;

        // Screen 1 is the level info panel for Ana.lev_i. Its case raises re_b again, so from the
        // first frame it is refreshed on every frame until Ana.m changes.
        Ana.m=1;

        // Scrolls to Ana.selected_lev_no as it stands at start-up.
        ScrollAyarla();
    }

    /// <summary>
    /// Per frame, after all Update calls, it advances the timers, services re2_b, runs one step of
    /// the screen state machine and derives Ana.game_b from the resulting state. It then updates
    /// the HUD, the countdown and ad visibility. A step that changes Ana.m or a step index and
    /// raises re_b is carried out on the following frame, not this one.
    /// </summary>
    void LateUpdate() {
        
        // Unscaled time keeps these counters running while Time.timeScale is 0 on the pause,
        // result and game over screens. unads_c gates how often Ana.UnReklam is called.
        Ana.unads_c += Time.unscaledDeltaTime;

        Ana.gecis_timer_c += Time.unscaledDeltaTime;

        Ana.total_timer_c += Time.unscaledDeltaTime;
        // Scaled counterpart of total_timer_c, so it stops while time is stopped. Both are sent as
        // analytics when a level loads.
        Ana.total_timer2_c += Time.deltaTime;

        // Every 15 unscaled seconds the interstitial block is lifted, whenever it was set.
        gecis_bloke_c += Time.unscaledDeltaTime;
        if(gecis_bloke_c > 15.0f) {
            gecis_bloke_c=0.0f;
            Ana.gecis_bloke_b=false;
        }

        // Handled before the state machine runs, so a case that raises re2_b gets its button
        // redraw on the next frame.
        if(Ana.re2_b) {
            Ana.re2_b=false;
            for(int i=0;i<40;i++) {
                YildizLock(Ana.lev_go[i],i);
            }
        }

        // re_b is cleared before dispatching; only a case that sets it again runs on the next
        // frame.
        if(Ana.re_b) {
            Ana.re_b=false;
            switch(Ana.m) {
            // Level list screen, run once per request: it shows the list, scrolls to the selected
            // level and queues a button redraw.
            case 0:               
                NGUITools.SetActive(Ana.panel_bg, true);
                NGUITools.SetActive(Ana.panel_levels, true);
                NGUITools.SetActive(Ana.panel_pause, false);
                NGUITools.SetActive(Ana.panel_ctrl, false);
                NGUITools.SetActive(Ana.panel_oyna, false);
                NGUITools.SetActive(Ana.panel_play, false);
                NGUITools.SetActive(Ana.panel_oyunbitti, false);
                NGUITools.SetActive(Ana.panel_aferin, false);
                NGUITools.SetActive(Ana.panel_msg, false);
                NGUITools.SetActive(Ana.panel_puananim, false);
                NGUITools.SetActive(Ana.panel_credits, false);
                NGUITools.SetActive(Ana.panel_settings, false);
                NGUITools.SetActive(Ana.panel_loading, false);
                NGUITools.SetActive(Ana.panel_select, false);
                
                ScrollAyarla();

  
                Ana.re2_b=true;


                    // The threshold here is 151 unscaled seconds, longer than the 121 used on the
                    // other screens. The counter restarts only when the call is made.
                    if(Advertisement.isReady()) {
                        bool gecis_ok_b=false;
                        if(Ana.unads_c > 151.0f) {
                            Ana.unads_c=0.0f;
                            gecis_ok_b=true;
                        }
                        if(gecis_ok_b) {
                            Ana.UnReklam();
                        }
                    }

                

                    // gecis_m 0 or 2 both move to 5 with a new interstitial load; values 1, 3 and
                    // 5 are left alone.
                    if(Ana.gecis_m == 0 || Ana.gecis_m == 2) {
                        Ana.gecis_m=5;
                        AndroidAdMobController.instance.LoadInterstitialAd();
                    }
                


                break;
            // Level info screen for Ana.lev_i. Because it raises re_b again at the end, it repeats
            // every frame while Ana.m is 1, refreshing labels, stars, scroll and the button redraw
            // each time.
            case 1:

                    NGUITools.SetActive(Ana.panel_bg, true);
                    NGUITools.SetActive(Ana.panel_levels, true);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, true);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.panel_select, false);

                    // Texts come from the language row Ana.dil_l[Ana.set_dil]. Entry 0 precedes
                    // the one-based level number, so lev_i 4 gives "<entry 0>-5", and entry 1
                    // precedes the best score.
                    Ana.GL_play_level.text=Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i+1).ToString();
                    Ana.GL_play_high.text=Ana.dil_l[Ana.set_dil][1] + ": " + Ana.levs[Ana.lev_i].rekor_puan.ToString();
                    Ana.GL_play_mission.text=MissionLabel(Ana.levs[Ana.lev_i].gorev_m, Ana.levs[Ana.lev_i].gorev_h);

                    RePlayStars(Ana.levs[Ana.lev_i].stars);

                    Ana.re2_b=true;

                    // Making the shown level the selected one lets ScrollAyarla position the list
                    // on it.
                    Ana.selected_lev_no=Ana.lev_i;
                    ScrollAyarla();


                    if(Ana.gecis_m == 0 || Ana.gecis_m == 2) {
                        Ana.gecis_m=5;
                        AndroidAdMobController.instance.LoadInterstitialAd();
                    }
                


                // No ad is tried while unads_c is 4 seconds or less. With acildi2_b set and an ad
                // ready, UnReklam is called at once without restarting the counter. Otherwise more
                // than 121 seconds are needed, and that path restarts unads_c.
                if(Ana.unads_c > 4.0f) {
                    if(Ana.acildi2_b && Advertisement.isReady()) {
                        Ana.acildi2_b=false;
                        Ana.UnReklam();
                    } else
                    if(Advertisement.isReady()) {
                        bool gecis_ok_b=false;
                        if(Ana.unads_c > 121.0f || Ana.acildi2_b) {
                            Ana.acildi2_b=false;
                            Ana.unads_c=0.0f;
                            gecis_ok_b=true;
                        }
                        if(gecis_ok_b) {
                            Ana.UnReklam();
                        }
                    }
                }

                // Keeps this case running on every frame.
                Ana.re_b=true;
                break;
            // Credits screen, repeated every frame while Ana.m is 2.
            case 2:
                NGUITools.SetActive(Ana.panel_bg, true);
                NGUITools.SetActive(Ana.panel_levels, false);
                NGUITools.SetActive(Ana.panel_pause, false);
                NGUITools.SetActive(Ana.panel_ctrl, false);
                NGUITools.SetActive(Ana.panel_oyna, false);
                NGUITools.SetActive(Ana.panel_play, false);
                NGUITools.SetActive(Ana.panel_oyunbitti, false);
                NGUITools.SetActive(Ana.panel_aferin, false);
                NGUITools.SetActive(Ana.panel_msg, false);
                NGUITools.SetActive(Ana.panel_puananim, false);
                NGUITools.SetActive(Ana.panel_credits, true);
                NGUITools.SetActive(Ana.panel_settings, false);
                NGUITools.SetActive(Ana.panel_loading, false);
                NGUITools.SetActive(Ana.panel_select, false);

                Ana.re_b=true;
                break;
            // Settings screen, run once per request: the language sprite receives the Degis
            // message and Ana.AyarlaraGoreUI updates the controls.
            case 3:
                NGUITools.SetActive(Ana.panel_bg, true);
                NGUITools.SetActive(Ana.panel_levels, false);
                NGUITools.SetActive(Ana.panel_pause, false);
                NGUITools.SetActive(Ana.panel_ctrl, false);
                NGUITools.SetActive(Ana.panel_oyna, false);
                NGUITools.SetActive(Ana.panel_play, false);
                NGUITools.SetActive(Ana.panel_oyunbitti, false);
                NGUITools.SetActive(Ana.panel_aferin, false);
                NGUITools.SetActive(Ana.panel_msg, false);
                NGUITools.SetActive(Ana.panel_puananim, false);
                NGUITools.SetActive(Ana.panel_credits, false);
                NGUITools.SetActive(Ana.panel_settings, true);
                NGUITools.SetActive(Ana.panel_loading, false);
                NGUITools.SetActive(Ana.panel_select, false);

                Ana.sprite_dil.SendMessage("Degis");

                Ana.AyarlaraGoreUI();

                break;

            // Level start is split across frames by Ana.m4a: step 0 shows the loading panel, step
            // 1 builds the level with Ana.Oyna, and step 2 switches to gameplay screen 5. Each
            // step raises re_b for the next, so the loading panel is active for at least one
            // rendered frame before Ana.Oyna runs.
            case 4:

                switch(Ana.m4a) {
                case 0: 
                    NGUITools.SetActive(Ana.panel_bg, false);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, true);
                    NGUITools.SetActive(Ana.panel_select, false);

                        Ana.m4a=1;
                        Ana.re_b=true;

                        // The gameplay camera stays off while loading and is enabled again in step
                        // 1, after Ana.Oyna.
                        Ana.play_cam.enabled=false;

                    // Picked up at the end of this same LateUpdate, because Ana.m is 4 and game_b
                    // is false there, which sends the play-time statistics.
                    Ana.istatistiknokta_b=true;

                    // Interstitial state before the level: 0 reloads and stays 0, while 2 and 5
                    // reload and drop to 0. 3 becomes 1, so step 2 will try to show one. 1 is left
                    // as it is.
                    if(Ana.gecis_m == 0) {
                        AndroidAdMobController.instance.LoadInterstitialAd();
                    } else if(Ana.gecis_m == 2) {
                        Ana.gecis_m=0;
                        AndroidAdMobController.instance.LoadInterstitialAd();
                    } else if(Ana.gecis_m == 3) {
                        Ana.gecis_m=1;
                    } else if(Ana.gecis_m == 5) {
                        Ana.gecis_m=0;
                        AndroidAdMobController.instance.LoadInterstitialAd();
                    }


                        // The banner choice is taken on the first frame where game_b is true.
                        banner_oyunici_b=true;

                        // An exception from the analytics call is logged and the loading sequence
                        // continues.
                        try {
                            AndroidGoogleAnalytics.instance.SendEvent("Category_play","Action_loading", Ana.lev_i.ToString());
                        } catch(System.Exception x) {
                            Debug.Log(x.ToString());
                        }

                    

                    break;
                case 1:
                    Ana.Oyna();
                    Ana.m4a=2;
                    Ana.re_b=true;
                    pre_t=0.0f;

                    // With the UI camera no longer clearing, the image drawn by the other camera
                    // stays beneath the UI.
                    UICamera.currentCamera.clearFlags=CameraClearFlags.Nothing;

                    Ana.play_cam.enabled=true;

                    break;
                case 2:
                    // Moving to screen 5 step 0 here is followed on the next frame by case 5,
                    // which repeats most of this panel setup and starts the music.
                    Ana.m=5;
                    Ana.m5a=0;
                    Ana.re_b=true;

                    NGUITools.SetActive(Ana.panel_bg, false);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, true);
                    NGUITools.SetActive(Ana.panel_oyna, true);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, true);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    // The game-over sprite and the three score popups are hidden at every level
                    // start.
                    NGUITools.SetActive(Ana.enbitti_sprite, false);
                    NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
                    NGUITools.SetActive(Ana.panel_puananim, true);
                    NGUITools.SetActive(Ana.puan1.gameObject, false);
                    NGUITools.SetActive(Ana.puan2.gameObject, false);
                    NGUITools.SetActive(Ana.puan3.gameObject, false);

                    // GetComponentInChildren finds only the first active UITweener under
                    // panel_oyna; it is enabled and restarted.
                    Ana.panel_oyna.GetComponentInChildren<UITweener>().enabled=true;
                    Ana.panel_oyna.GetComponentInChildren<UITweener>().ResetToBeginning();

                    // Called here for the mission_s field it fills, which the next line reads.
                    MissionLabel(Ana.levs[Ana.lev_i].gorev_m, Ana.levs[Ana.lev_i].gorev_h);
                    Ana.GL_oyna_mission.text=mission_s;

                    // gecis_m 1 is the only value from which an interstitial is shown. The banner
                    // is hidden first and the state becomes 2. While gecis_bloke_b is set, the
                    // show is skipped and gecis_m stays 1.
                    if(Ana.gecis_m == 1 && !Ana.gecis_bloke_b) {
                        Ana.my_admob_go.SendMessage("Hide");
                        AndroidAdMobController.instance.ShowInterstitialAd();
                        Ana.gecis_showed_c++;
                        Ana.gecis_m=2;
                    }
                    break;
                }
                break;
            // Gameplay screen: step 0 enters it from loading, step 1 resumes from pause, and step
            // 2 is the running state in which game_b is true.
            case 5:
                switch(Ana.m5a) {
                case 0:
                    NGUITools.SetActive(Ana.panel_bg, false);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, true);
                    NGUITools.SetActive(Ana.panel_oyna, true);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, true);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.enbitti_sprite, false);
                    NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
                    NGUITools.SetActive(Ana.panel_puananim, true);
                    NGUITools.SetActive(Ana.puan1.gameObject, false);
                    NGUITools.SetActive(Ana.puan2.gameObject, false);
                    NGUITools.SetActive(Ana.puan3.gameObject, false);
                    NGUITools.SetActive(Ana.sprite_howtoplay, false);

                    Ana.panel_oyna.GetComponentInChildren<UITweener>().enabled=true;
                    Ana.panel_oyna.GetComponentInChildren<UITweener>().ResetToBeginning();


                        // PlayDelayed is skipped if the music is already playing, so entering this
                        // step again does not restart the track.
                        if(!Ana.as_music.isPlaying) {
                            Ana.as_music.PlayDelayed(0.5f);
                        }
 
                    // Step 0 does not raise re_b, so step 2 only runs its popup check when
                    // something else sets re_b.
                    Ana.m5a=2;

                    // After a shown interstitial (state 2), a new one is loaded and the state
                    // returns to 0.
                    if(Ana.gecis_m == 2) {
                        Ana.gecis_m=0;
                        AndroidAdMobController.instance.LoadInterstitialAd();
                    }

                    break;
                // Resume from pause: restores Time.timeScale to 1, resumes the music and the sound
                // flagged by as_zehirat_paused_b, and turns the gameplay camera back on.
                case 1:
                    NGUITools.SetActive(Ana.panel_bg, false);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, true);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, true);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.enbitti_sprite, false);
                    NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
                    NGUITools.SetActive(Ana.panel_puananim, true);
                    NGUITools.SetActive(Ana.puan1.gameObject, false);
                    NGUITools.SetActive(Ana.puan2.gameObject, false);
                    NGUITools.SetActive(Ana.puan3.gameObject, false);
                    NGUITools.SetActive(Ana.ctrl_pauseSprite, true);


                    if(!Ana.as_music.isPlaying) {
                        Ana.as_music.PlayDelayed(0.5f);
                    }
                    if(Ana.as_zehirat_paused_b) {
                        Ana.as_zehirat_paused_b=false;
                        Ana.as_zehirat.Play();
                    }

                    // The slider on sprite_en_aaaa goes back to 0 on each resume.
                    Ana.sprite_en_aaaa.GetComponent<UISlider>().value=0.0f;

                    Time.timeScale=1.0f;
                    Ana.play_cam.enabled=true;

                    UICamera.currentCamera.clearFlags=CameraClearFlags.Nothing;


                    Ana.m5a=2;
                    break;
                // When Ana.m5b is 1, the next score popup goes into the first free slot of puan1,
                // puan2 and puan3, with the text of Ana.m5_reg. m5b is cleared even if all three
                // slots are taken, and then nothing is shown.
                case 2:
                    if(Ana.m5b == 1) {
                        Ana.m5b=0;
                        if(!Ana.puan1_b) {
                            Ana.puan1_b=true;
                            Ana.puan1.text=Ana.m5_reg + "";
                            NGUITools.SetActive(Ana.puan1.gameObject, true);
                            // Each popup needs at least two active UITweener components in its
                            // children; both are restarted from the beginning.
                            Ana.puan1.gameObject.GetComponentsInChildren<UITweener>()[0].enabled=true;
                            Ana.puan1.gameObject.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                            Ana.puan1.gameObject.GetComponentsInChildren<UITweener>()[1].enabled=true;
                            Ana.puan1.gameObject.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                        } else
                        if(!Ana.puan2_b) {
                            Ana.puan2_b=true;
                            Ana.puan2.text=Ana.m5_reg + "";
                            NGUITools.SetActive(Ana.puan2.gameObject, true);
                            Ana.puan2.gameObject.GetComponentsInChildren<UITweener>()[0].enabled=true;
                            Ana.puan2.gameObject.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                            Ana.puan2.gameObject.GetComponentsInChildren<UITweener>()[1].enabled=true;
                            Ana.puan2.gameObject.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                        } else
                        if(!Ana.puan3_b) {
                            Ana.puan3_b=true;
                            Ana.puan3.text=Ana.m5_reg + "";
                            NGUITools.SetActive(Ana.puan3.gameObject, true);
                            Ana.puan3.gameObject.GetComponentsInChildren<UITweener>()[0].enabled=true;
                            Ana.puan3.gameObject.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                            Ana.puan3.gameObject.GetComponentsInChildren<UITweener>()[1].enabled=true;
                            Ana.puan3.gameObject.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                        }
                    }
                    break;
                }
                break;
            // Pause screen, run once per request: time stops and the pause labels and stars are
            // filled from the current level. RePauseStars finds its object by name, which works
            // only while that object is active.
            case 6:
                NGUITools.SetActive(Ana.panel_pause, true);
                NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
                NGUITools.SetActive(Ana.panel_ctrl, false);
                Ana.game_b=false;
                Time.timeScale=0.0f;
                Ana.GL_pause_mission.text=mission_s;

                Ana.GL_pause_level.text=Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i+1);
                Ana.GL_pause_high.text=Ana.dil_l[Ana.set_dil][1] + ": " + Ana.levs[Ana.lev_i].rekor_puan.ToString();

                RePauseStars(Ana.levs[Ana.lev_i].stars);

                if(Ana.as_music.isPlaying) {
                    Ana.as_music.Pause();
                }
                break;
            // Level complete runs in steps: 0 sets up the panel and sounds, 1 scores the result
            // once, and 2 animates the stars and buttons over unscaled time.
            case 7:
                switch(Ana.m7a) {
                case 0:
                    NGUITools.SetActive(Ana.panel_bg, false);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, true);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.enbitti_sprite, false);
                    NGUITools.SetActive(Ana.ctrl_pauseSprite, false);

                    Ana.GL_aferin_level.text=Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i+1).ToString();

                    // At the end of this frame m7a is 1, so ReLabels runs once more with the final
                    // score before time stops.
                    Ana.m7a=1;
                    Ana.re_b=true;


                    Ana.as_aferin.Play();

                    if(Ana.as_music.isPlaying) {
                        Ana.as_music.Stop();
                    }


                    break;
                case 1:
                    Ana.m7a=2;
                    Ana.re_b=true;
                    // Time stops here. The step 2 timer uses unscaled time, so the animation still
                    // plays.
                    Time.timeScale=0.0f;

                    Ana.levelok_m=0;
                    Ana.levelok_c=0.0f;

                    // Thresholds are strict: with starLim1 100, starLim2 200 and starLim3 300, a
                    // score of 250 earns 2 stars, and exactly 300 still earns 2.
                    if(Ana.puan > Ana.levs[Ana.lev_i].starLim3) {
                        Ana.levelok_star=3;
                    } else
                    if(Ana.puan > Ana.levs[Ana.lev_i].starLim2) {
                        Ana.levelok_star=2;
                    } else
                    if(Ana.puan > Ana.levs[Ana.lev_i].starLim1) {
                        Ana.levelok_star=1;
                    } else
                    {
                        Ana.levelok_star=0;
                    }

                    // A record needs a strictly higher score; an equal score keeps the old record
                    // and skips the new-record tween.
                    if(Ana.puan > Ana.levs[Ana.lev_i].rekor_puan) {
                        Ana.levelok_rekor_b=true;
                        Ana.levs[Ana.lev_i].rekor_puan = Ana.puan;
                    } else {
                        Ana.levelok_rekor_b=false;
                    }

                    // Unlocks the next level only when finishing the furthest one. lev_i 4 with
                    // last_lev_no 4 makes it 5 and unlocks levs[5]. Replaying an earlier level
                    // changes nothing, and index 39 unlocks nothing past the end.
                    if(Ana.lev_i<39 && Ana.lev_i+1>Ana.last_lev_no) { 
                        Ana.last_lev_no=Ana.lev_i+1; 
                        Ana.levs[Ana.last_lev_no].lock_b=false;
                    }
                    // Stored stars only ever go up, so a weaker replay keeps the best result.
                    if(Ana.levelok_star>Ana.levs[Ana.lev_i].stars) {
                        Ana.levs[Ana.lev_i].stars = Ana.levelok_star;
                    }

                    // The list will scroll to the furthest unlocked level when it is shown again.
                    Ana.selected_lev_no=Ana.last_lev_no;


                    break;
                // Runs every frame by raising re_b. Ana.levelok_c counts unscaled seconds since
                // step 1 reset it, and Ana.levelok_m walks through the sub-steps below.
                case 2:
                    Ana.re_b=true;
                    Ana.levelok_c += Time.unscaledDeltaTime;
                    switch(Ana.levelok_m) {
                    // Hides the buttons and fills both scores. The new-score tween is enabled only
                    // on a new record, and is otherwise stopped and rewound.
                    case 0:
                        NGUITools.SetActive(Ana.aferin_mainbt, false);
                        NGUITools.SetActive(Ana.aferin_replaybt, false);
                        NGUITools.SetActive(Ana.aferin_nextbt, false);

                        Ana.aferinnewscore_label.text=Ana.puan.ToString();
                        Ana.aferinmaxscore_label.text=Ana.levs[Ana.lev_i].rekor_puan.ToString();

                        if(Ana.levelok_rekor_b) {
                            Ana.aferinnewscore_label.GetComponentInChildren<UITweener>().enabled=true;
                        } else {
                            Ana.aferinnewscore_label.GetComponentInChildren<UITweener>().enabled=false;
                            Ana.aferinnewscore_label.GetComponentInChildren<UITweener>().ResetToBeginning();
                        }
                        Ana.missionok_label.GetComponentInChildren<UITweener>().enabled=true;
                        Ana.missionok_label.GetComponentInChildren<UITweener>().ResetToBeginning();

                        NGUITools.SetActive(Ana.aferin_yildiz1_sprite, false);
                        NGUITools.SetActive(Ana.aferin_yildiz2_sprite, false);
                        NGUITools.SetActive(Ana.aferin_yildiz3_sprite, false);

                        Ana.levelok_m=1;
                        break;
                    case 1:
                        // First star at 3.5 s. With no stars earned, levelok_c jumps to 10, past
                        // step 4's limit, so the buttons appear on the next frame.
                        if(Ana.levelok_c > 3.5f) {
                            if(Ana.levelok_star>0) {
                                if(!Ana.as_star1.isPlaying) {
                                    Ana.as_star1.Play();
                                }
                                NGUITools.SetActive(Ana.aferin_yildiz1_sprite, true);
                                Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[0].enabled=true;
                                Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[1].enabled=true;
                                Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                                Ana.levelok_m=2;
                            } else {
                                Ana.levelok_c=10f;
                                Ana.levelok_m=4;
                            }
                        }
                        break;
                    case 2:
                        // Second star at 4.0 s. If it was not earned, the code jumps to step 4
                        // with levelok_c already past 5.0.
                        if(Ana.levelok_c > 4.0f) {
                            if(Ana.levelok_star>1) {
                                if(!Ana.as_star2.isPlaying) {
                                    Ana.as_star2.Play();
                                }
                                NGUITools.SetActive(Ana.aferin_yildiz2_sprite, true);
                                Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[0].enabled=true;
                                Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[1].enabled=true;
                                Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                                Ana.levelok_m=3;
                            } else {
                                Ana.levelok_m=4;
                                Ana.levelok_c=10.5f;
                            }
                        }
                        break;
                    case 3:
                        // Third star at 4.5 s. Both branches set levelok_c above 5.0, so on every
                        // path step 4 shows the buttons on the frame after the last star check.
                        if(Ana.levelok_c > 4.5f) {
                            if(Ana.levelok_star>2) {
                                if(!Ana.as_star3.isPlaying) {
                                    Ana.as_star3.Play();
                                }
                                NGUITools.SetActive(Ana.aferin_yildiz3_sprite, true);
                                Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[0].enabled=true;
                                Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[1].enabled=true;
                                Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                                
                                Ana.levelok_m=4;
                                Ana.levelok_c=6.20f;
                            } else {
                                Ana.levelok_m=4;
                                Ana.levelok_c=10.5f;
                            }
                        }
                        break;
                    case 4:
                        // Progress is saved only here, once the buttons appear. The next button is
                        // shown only when a further level exists.
                        if(Ana.levelok_c > 5.0f) {
                            NGUITools.SetActive(Ana.aferin_mainbt, true);
                            NGUITools.SetActive(Ana.aferin_replaybt, true);
                            if(Ana.lev_i<39) {
                                NGUITools.SetActive(Ana.aferin_nextbt, true);
                            }

                            Ana.SaveLevs();
                            Ana.SaveSet();

                            Ana.levelok_m=5;

                        }

                        break;
                    // One extra frame passes before the ad poll in step 6.
                    case 5: Ana.levelok_m=6; break;
                    // Polls every frame while this screen is open. An ad is shown if Ana.acildi_b
                    // is set or more than 121 unscaled seconds have passed; the counter restarts
                    // only in the second case.
                    case 6:

                        if(Advertisement.isReady()) {
                            bool gecis_ok_b=false;
                            if(Ana.unads_c > 121.0f) {
                                Ana.unads_c=0.0f;
                                gecis_ok_b=true;
                            }
                            if(Ana.acildi_b || gecis_ok_b) {
                                Ana.acildi_b=false;

                                Ana.UnReklam();
                            }
                        }



                        break;
                    }
                    break;
                }
                break;
            // Game over runs in steps: 0 sets panels and sound and saves settings, 1 sets the
            // reason text, 2 waits, and 3 polls for an ad every frame.
            case 8:

                switch(Ana.m8a) {
                case 0:
                    NGUITools.SetActive(Ana.panel_bg, false);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, true);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, true);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.enbitti_sprite, true);
                    NGUITools.SetActive(Ana.ctrl_pauseSprite, false);

                    Ana.snake_die=true;

                    Ana.oyun_bitti_c=0.0f;

                    Ana.m8a=1;
                    Ana.re_b=true;

                    Ana.GL_gameover_level.text=Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i+1).ToString();

                    Ana.as_gameover.Play();
                    if(Ana.as_music.isPlaying) {
                        Ana.as_music.Stop();
                    }
                    // Settings are saved on game over; within this class, level records are saved
                    // only on level complete.
                    Ana.SaveSet();

                    break;
                case 1:
                    // The countdown below clamps Ana.zaman to exactly 0 when time runs out, so
                    // this equality picks table entry 38 for that end and entry 37 for any other.
                    if(Ana.zaman == 0.0f) {
                        Ana.engbitti_label.text=Ana.dil_l[Ana.set_dil][38] + "!!!";
                    } else {
                        Ana.engbitti_label.text=Ana.dil_l[Ana.set_dil][37] + "!!!"; 
                    }
                    if(Ana.enbitti_sprite!=null) {
                        Ana.enbitti_sprite.GetComponentInChildren<UITweener>().enabled=true;
                        Ana.enbitti_sprite.GetComponentInChildren<UITweener>().ResetToBeginning();
                    }
                    Ana.m8a=2;
                    Ana.re_b=true;

                    break;
                case 2:
                    // The wait uses unscaled time. Time.timeScale is set to 0 only once more than
                    // 0.51 seconds have passed, and step 3 follows.
                    Ana.oyun_bitti_c += Time.unscaledDeltaTime;
                    if(Ana.oyun_bitti_c > 0.51f) {
                        Ana.oyun_bitti_c = 0.0f;
                        Time.timeScale=0.0f;
                        NGUITools.SetActive(Ana.panel_oyunbitti, true);
                        NGUITools.SetActive(Ana.ctrl_pauseSprite, false);

                        Ana.m8a=3;
                    }

                    Ana.re_b=true;
                    break;
                case 3:
                    if(Advertisement.isReady()) {
                        bool gecis_ok_b=false;
                        if(Ana.unads_c > 121.0f) {
                            Ana.unads_c=0.0f;
                            gecis_ok_b=true;
                        }
                        if(Ana.acildi_b || gecis_ok_b) {
                            Ana.acildi_b=false;
                            Ana.UnReklam();
                        }
                    }
                    Ana.re_b=true;
                    break;
                }


                break;
            // Select screen, run once per request: shows the gold count, hides the six message
            // sprites and clears Ana.m9_b.
            case 9:


                Ana.select_youhavegold.text=Ana.select_gold + "";

                NGUITools.SetActive(Ana.panel_bg, true);
                NGUITools.SetActive(Ana.panel_levels, false);
                NGUITools.SetActive(Ana.panel_pause, false);
                NGUITools.SetActive(Ana.panel_ctrl, false);
                NGUITools.SetActive(Ana.panel_oyna, false);
                NGUITools.SetActive(Ana.panel_play, false);
                NGUITools.SetActive(Ana.panel_oyunbitti, false);
                NGUITools.SetActive(Ana.panel_aferin, false);
                NGUITools.SetActive(Ana.panel_msg, false);
                NGUITools.SetActive(Ana.panel_puananim, false);
                NGUITools.SetActive(Ana.panel_credits, false);
                NGUITools.SetActive(Ana.panel_settings, false);
                NGUITools.SetActive(Ana.panel_loading, false);
                NGUITools.SetActive(Ana.panel_select, true);

                NGUITools.SetActive(Ana.sprite_select_msg1.gameObject, false);
                NGUITools.SetActive(Ana.sprite_select_msg2.gameObject, false);
                NGUITools.SetActive(Ana.sprite_select_msg3.gameObject, false);
                NGUITools.SetActive(Ana.sprite_select_msg4.gameObject, false);
                NGUITools.SetActive(Ana.sprite_select_msg5.gameObject, false);
                NGUITools.SetActive(Ana.sprite_select_msg6.gameObject, false);
                Ana.m9_b=false;


                break;
            }
        }

        // game_b is derived here every frame, so a value set elsewhere lasts only until this line.
        // It is true only on the running step of the gameplay screen.
        if(Ana.m == 5 && Ana.m5a == 2) {
            Ana.game_b = true;
        } else {
            Ana.game_b = false;
        }


        // Labels update on every gameplay frame, plus the frame in which the level-complete screen
        // reaches step 1.
        if(Ana.game_b || (Ana.m == 7 && Ana.m7a == 1)) {
            ReLabels();
        }

        if(Ana.game_b) {

            Ana.my_admob_go.SendMessage("HideAlt");

            // Once per level start, the boolean from Ana.Sans(banner_s) decides between sending
            // SolUste or Hide to my_admob_go.
            if(banner_oyunici_b) {
                banner_oyunici_b=false;
                float banner_s=0.99f;
                if(Ana.lev_i > 2) {
                    banner_s=0.99f;
                }
                if(Ana.Sans(banner_s)) {
                    Ana.my_admob_go.SendMessage("SolUste");
                } else {
                    Ana.my_admob_go.SendMessage("Hide");
                }
            }

            // The countdown uses scaled time, so it stops while time is stopped. At zero it clamps
            // to exactly 0, which game over step 1 tests for, and calls Ana.OyunBitti.
            Ana.zaman -= Time.deltaTime;
            if(Ana.zaman <= 0.0f) {
                Ana.zaman=0.0f;
                Ana.OyunBitti();
            }

            // m5_t is pushed to 5 the first time it passes 1.8, so this block runs once: at 1.82
            // it becomes 5, and the test m5_t < 4 fails from then on. The how-to-play sprite shows
            // only on level index 0.
            Ana.m5_t+=Time.deltaTime;
            if(Ana.m5_t > 1.8) {
                if(Ana.m5_t < 4) {
                    Ana.m5_t = 5;
                    if(Ana.lev_i == 0) {
                        NGUITools.SetActive(Ana.sprite_howtoplay, true);
                    } else {
                        NGUITools.SetActive(Ana.sprite_howtoplay, false);
                    }
                }
            }

        } else {
            // Outside gameplay the banner is hidden on every screen.
            if(Ana.m!=6 && Ana.m!=7 && Ana.m!=8) {

                Ana.my_admob_go.SendMessage("Hide");

            } else {
                if(Ana.m == 6) {
                    Ana.my_admob_go.SendMessage("Hide");
                } else {
                    Ana.my_admob_go.SendMessage("Hide");

                    // On the level complete or game over screen, gecis_m 1 leads to a show with
                    // chance value 0.99, or 0.01 while gecis_bloke_b is set. Either way gecis_m
                    // leaves 1 for 2 or 3, so this runs once per result screen, and 3 returns to 1
                    // at the next level load.
                    if(Ana.gecis_m == 1) {
                        float banner_s=0.99f;
                        
                        if(Ana.gecis_bloke_b) {
                            banner_s=0.01f;
                        }

                        if(Ana.Sans(banner_s)) {
                            AndroidAdMobController.instance.ShowInterstitialAd();
                            Ana.gecis_showed_c++;
                            Ana.gecis_m=2;
                        } else {
                            Ana.gecis_m=3;
                        }
                    }
                }
                // Raised in loading step 0 and consumed on that same frame; the total times are
                // truncated to whole seconds.
                if(Ana.istatistiknokta_b) {
                    Ana.istatistiknokta_b=false;


                    try {
                        AndroidGoogleAnalytics.instance.SendEvent("ist","gecis_c",Ana.gecis_showed_c+"");
                        AndroidGoogleAnalytics.instance.SendEvent("ist","total_t",((int)Ana.total_timer_c)+"");
                        AndroidGoogleAnalytics.instance.SendEvent("ist","total_t2",((int)Ana.total_timer2_c)+"");                
                    } catch(System.Exception x) {
                        Debug.Log(x.ToString());
                    }


                }
            }
        }

    }



    /// <summary>
    /// Positions the level list on Ana.selected_lev_no at 170 units per level, clamping the index a
    /// to 0–15. Indices above 20 are first mirrored as 39 - a: 5 stays 5 (offset 850), 18 gives 15,
    /// 25 gives 14, and 39 gives 0. It does nothing while Ana.scrollView is null.
    /// </summary>
    void ScrollAyarla() {
        if(Ana.scrollView != null) {
            float a=Ana.selected_lev_no;
            if(a<0) {
                a=0;
            }
            if(a>20) {
                a=39.0f-a;
            }
            if(a>15) {
                a=15.0f;
            }
            // clipOffset and localPosition move by the same amount in opposite directions, so the
            // clip window stays in place on screen while the content slides under it.
            Ana.scrollView.panel.clipOffset=new Vector2(a * 170.0f, Ana.scrollView.panel.clipOffset.y);
            Ana.scrollView.transform.localPosition=new Vector3(a * -170.0f, Ana.scrollView.transform.localPosition.y,Ana.scrollView.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Ana.sv_nextlevel is set to 1 first, so the tween on go restarts only when no is 1, and
    /// sv_nextlevel is left at 1 afterwards.
    /// </summary>
    void TweenDurumu(GameObject go, int no) {
        Ana.sv_nextlevel=1;
        if(Ana.sv_nextlevel == no) {
            go.GetComponentInChildren<UITweener>().enabled=true;
            go.GetComponentInChildren<UITweener>().ResetToBeginning();
        }
    }

    /// <summary>
    /// Shows a level button's state by enabling child sprites by name. A locked level shows only
    /// "kilit"; an unlocked one shows "starz" plus "star1" up to "starN" for N stored stars. nn
    /// indexes Ana.levs and must match the button, and gob_a must not be null. On an unlocked
    /// level, a star count outside 0 to 3 changes nothing.
    /// </summary>
    void YildizLock(GameObject gob_a, int nn) {
        if(Ana.levs[nn].lock_b) {
            // GetComponentsInChildren without the includeInactive argument finds only sprites on
            // active objects. Children with other names are left untouched.
            Component[] all_c=gob_a.GetComponentsInChildren<UISprite>();
            foreach(Component coo in all_c) {
                if(coo.gameObject.name == "starz") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "star1") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "star2") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "star3") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "kilit") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                }
            }
        } else 
        if(Ana.levs[nn].stars==0) {
            Component[] all_c=gob_a.GetComponentsInChildren<UISprite>();
            foreach(Component coo in all_c) {
                if(coo.gameObject.name == "starz") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star1") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "star2") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "star3") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "kilit") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
        } else
        if(Ana.levs[nn].stars==1) {
            Component[] all_c=gob_a.GetComponentsInChildren<UISprite>();
            foreach(Component coo in all_c) {
                if(coo.gameObject.name == "starz") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star1") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star2") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "star3") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "kilit") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
        } else
        if(Ana.levs[nn].stars==2) {
            Component[] all_c=gob_a.GetComponentsInChildren<UISprite>();
            foreach(Component coo in all_c) {
                if(coo.gameObject.name == "starz") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star1") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star2") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star3") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(coo.gameObject.name == "kilit") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
        } else
        if(Ana.levs[nn].stars==3) {
            Component[] all_c=gob_a.GetComponentsInChildren<UISprite>();
            foreach(Component coo in all_c) {
                if(coo.gameObject.name == "starz") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star1") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star2") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "star3") {
                    coo.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(coo.gameObject.name == "kilit") {
                    coo.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
        }

    }

    /// <summary>
    /// Writes the gameplay HUD: score, poison count and mission progress on every call, and the two
    /// time labels only on every fourth call through field c.
    /// </summary>
    void ReLabels() {
        Ana.ctrl_puan.text = Ana.puan.ToString();

        string time_s;

        
        // The small addition and the "0000" padding keep the string long enough to cut. zaman 12.5
        // gives "12.50010000", cut to 4 characters as "12.5"; 7.25 gives "7.2", 123.4 gives "123",
        // and below 1 only the first character, "0", is kept.
        float my_time=Ana.zaman + 0.0001f;
        time_s=my_time + "0000";
        // c counts 1, 2, 3, 4 and resets at 4, so the block runs on every fourth call.
        c=c+1; if(c>3) {
            c=0;

            if(Ana.zaman >= 100.0f) {
                time_s = time_s.Substring(0,3);
            } else if(Ana.zaman >= 10.0f) {
                time_s = time_s.Substring(0,4);
            } else if(Ana.zaman >= 1.0f) {
                time_s = time_s.Substring(0,3);
            } else {
                time_s = time_s.Substring(0,1);
            }
            
            Ana.ctrl_time.text = time_s;


            // zzaman is cut by the same rules without padding: 3 becomes 3.01 and shows as "3.0".
            my_time=Ana.zzaman + 0.01f;

            if(my_time >= 100.0f) {
                time_s = my_time.ToString().Substring(0,3);
            } else if(my_time >= 10.0f) {
                time_s = my_time.ToString().Substring(0,4);
            } else if(my_time >= 1.0f) {
                time_s = my_time.ToString().Substring(0,3);
            } else {
                time_s = my_time.ToString().Substring(0,1);
            }
            
            Ana.ctrl_uclabel.text = time_s; 
      



        }
        Ana.ctrl_zehirlabel.text = Ana.zehir_sayisi + "";
        // Progress reads as count over target, for example "3/10".
        Ana.Label_gorev.text = Ana.gorev_c + "/" + Ana.levs[Ana.lev_i].gorev_h;
    }

    /// <summary>
    /// Builds the mission text from the language row Ana.dil_l[Ana.set_dil], using entry 3, entry
    /// 4+m for mission type m (m 2 uses entry 6) and the target count h. Languages 0 and 2 put
    /// entry 3 first; language 1 puts the count first. Any other set_dil gives a single space.
    /// </summary>
    string MissionLabel(int m, int h) {
        string mission_s=" ";
        switch(Ana.set_dil) {
        case 0: mission_s = Ana.dil_l[Ana.set_dil][3] + " " + h + " " + Ana.dil_l[Ana.set_dil][4+m] + "!";  break;
        case 1: mission_s = h + " " + Ana.dil_l[Ana.set_dil][4+m] + " " + Ana.dil_l[Ana.set_dil][3] + "!";  break;
        case 2: mission_s = Ana.dil_l[Ana.set_dil][3] + " " + h + " " + Ana.dil_l[Ana.set_dil][4+m] + "!";  break;
        }
        // The local of the same name hides the field, so this is needed to keep the result for the
        // pause and gameplay screens.
        this.mission_s=mission_s;
        return mission_s;
    }

    /// <summary>
    /// The stars on the level info panel are found by object name each call, so "go_play_stars"
    /// must exist and be active, or yildiz_go is null.
    /// </summary>
    void RePlayStars(int m) {
        GameObject yildiz_go=GameObject.Find("go_play_stars");
        Component[] go_s=yildiz_go.GetComponentsInChildren<UISprite>();
        // Same rule as YildizLock without the lock: "starz" always, then "star1" up to "starN" for
        // m stars. Any other m leaves the sprites as they are.
        switch(m) {
        case 0:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
            break;
        case 1:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
            break;
        case 2:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
            break;
        case 3:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                }
            }
            break;

        }
    }

    /// <summary>
    /// Pause-screen version of RePlayStars for the object "go_pause_stars". GameObject.Find returns
    /// null when that object is missing or inactive, and the next line then throws.
    /// </summary>
    void RePauseStars(int m) {
        GameObject yildiz_go=GameObject.Find("go_pause_stars");
        Component[] go_s=yildiz_go.GetComponentsInChildren<UISprite>();
        switch(m) {
        case 0:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
            break;
        case 1:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
            break;
        case 2:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=false;
                }
            }
            break;
        case 3:
            foreach(Component o_go in go_s) {
                if(o_go.gameObject.name=="starz") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star1") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star2") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                } else
                if(o_go.gameObject.name=="star3") {
                    o_go.gameObject.GetComponent<UISprite>().enabled=true;
                }
            }
            break;

        }
    }
}
