/*
 * Plays levels through text commands for keys, touches, tilt and frames, and checks score, time,
 * energy, stars, saving, pausing, ads and analytics. Ana.m is expected to be 5 while playing, 6
 * when paused, 7 when a level is complete and 8 at game over. Some tests set Ana fields directly
 * and then run frames, to reach end-of-level cases without playing them. The helpers in the base
 * class are called in order: Baslat to start, Oldur to win and Aferin to reach the level-complete
 * buttons.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PlayTests : Oyun
{
    [Fact]
    public void StartingALevelLoadsThenPlaysWithItsMission()
    {
        // The loading panel must show before any frame runs. Three frames later the level is
        // playing.
        Yaz("click bt_play");
        Assert.True(Go("panel_loading") != null);
        Yaz("frames 3");
        Assert.Equal(5, Ana.m);
        Assert.True(Go("panel_oyna") != null);
        // The default language is 0, so the mission is in English.
        Assert.Equal("Kill 1 snakes!", Etiket("GL_oyna_mission"));
        Assert.True(Go("as_music").GetComponent<AudioSource>().isPlaying);
        // The clock starts at the level's time limit, to within one decimal place.
        Assert.Equal(Ana.levs[0].sure, Ana.zaman, 1);
    }

    [Fact]
    public void PlayScreenShowsScoreTimeMissionAndHint()
    {
        Baslat();
        Yaz("frames 60");
        Assert.Equal("0", Etiket("ctrl_puan"));
        Assert.Equal("0/1", Etiket("Label_gorev"));
        Assert.Equal(Ana.zaman.ToString("0.0"), Etiket("ctrl_time"));
        Assert.True(Go("sprite_howtoplay") != null);
    }

    [Fact]
    public void TimeLabelIsCutByMagnitude()
    {
        Baslat();
        // With time stopped, frames redraw the label without changing Ana.zaman.
        Time.timeScale = 0;
        // Each pair is a time and its expected label. Values of 100 or more drop the decimals.
        // Smaller values are cut rather than rounded, so 7.89 gives "7.8". Values under 1 give
        // "0".
        foreach (string[] t in new string[][] { new[] { "123.4", "123" }, new[] { "12.345", "12.3" }, new[] { "7.89", "7.8" }, new[] { "0.5", "0" } })
        {
            Ana.zaman = float.Parse(t[0], System.Globalization.CultureInfo.InvariantCulture);
            Yaz("frames 4");
            Assert.Equal(t[1], Etiket("ctrl_time"));
        }
    }

    [Fact]
    public void TimeRunningOutEndsTheGameWithTheTimeMessage()
    {
        Baslat();
        // 1400 frames are expected to use up level 1's time limit.
        Yaz("frames 1400");
        Assert.Equal(8, Ana.m);
        Assert.Equal("Time is up!!!", Etiket("engbitti_label"));
        // Game over stops time. Replay must restart the clock at the full limit.
        Assert.Equal(0f, Time.timeScale);
        Yaz("click bt_gameover_replay", "frames 3");
        Assert.True(Ana.game_b);
        Assert.Equal(Ana.levs[0].sure, Ana.zaman, 1);
    }

    [Fact]
    public void KeysMoveTurnAndAreSlowedByRocks()
    {
        Baslat();
        Transform p = Go("aaaa").transform;
        // Up moves the character forward along z, and down moves it back.
        Yaz("key up", "frames 5", "unkey up");
        Assert.True(p.position.z > 0.8f);
        float z = p.position.z;
        Yaz("key down", "frames 5", "unkey down");
        Assert.True(p.position.z < z - 0.1f);
        Yaz("key right", "frames 5", "unkey right");
        Assert.InRange(p.rotation.eulerAngles.y, 5f, 90f);
        // Ten frames of left turn past zero, so yaw wraps into the 270 to 355 range.
        Yaz("key left", "frames 10", "unkey left");
        Assert.InRange(p.rotation.eulerAngles.y, 270f, 355f);

        z = p.position.z;
        // While kaya1 is touched, ten frames of running cover only 0.5 to 1.0 units. Touching it
        // with no key pressed must not move the character at all.
        Yaz("touch kaya1", "key up", "frames 10", "unkey up", "untouch kaya1");
        Assert.InRange(Vector3.Distance(p.position, new Vector3(p.position.x, 0, z)), 0.5f, 1.0f);
        Vector3 durdu = p.position;
        Yaz("touch kaya1", "frames 10", "untouch kaya1");
        Assert.Equal(durdu, p.position);

        // A position outside the play area is pulled back to plus or minus XZLIM on each axis
        // within one frame.
        p.position = new Vector3(200, 0, -300);
        Yaz("frames 1");
        Assert.Equal(Ana.XZLIM, p.position.x);
        Assert.Equal(-Ana.XZLIM, p.position.z);
        Assert.StartsWith("29x", Etiket("fps_label"));
    }

    [Fact]
    public void OnScreenControlsAndTiltSteer()
    {
        Baslat();
        Transform p = Go("aaaa").transform;
        Yaz("press ctrl_run", "frames 5", "release ctrl_run");
        Assert.True(p.position.z > 0.8f);
        // The extra frames after release let the turn settle before its yaw is read.
        Yaz("press ctrl_right", "frames 5", "release ctrl_right", "frames 5");
        float y = p.rotation.eulerAngles.y;
        Assert.InRange(y, 5f, 90f);
        // A tilt to the left lowers the yaw. A tilt of only -0.01 must leave the yaw unchanged.
        Yaz("tilt -0.5 0", "frames 3", "tilt 0 0");
        Assert.True(p.rotation.eulerAngles.y < y);
        y = p.rotation.eulerAngles.y;
        Yaz("tilt -0.01 0", "frames 10", "tilt 0 0");
        Assert.Equal(y, p.rotation.eulerAngles.y);
        Yaz("press ctrl_paw");
        Assert.Equal(4, Ana.m_aaaa);
        Yaz("release ctrl_paw", "press ctrl_fps");
        Assert.True(Ana.fps_b);
        Yaz("release ctrl_fps");
    }

    [Fact]
    public void AnimationFollowsTheCharacterState()
    {
        Baslat();
        Animation a = Go("aaaa").GetComponent<Animation>();
        AudioSource run = Go("as_run").GetComponent<AudioSource>();
        Yaz("key up", "frames 2");
        Assert.True(a.IsPlaying("Run"));
        Assert.True(run.isPlaying);
        Yaz("unkey up", "frames 2");
        Assert.True(a.IsPlaying("Idle"));
        Assert.False(run.isPlaying);
        // Five run frames earlier are needed for the attack, because BtPaw also reads the snake
        // state reached there.
        Yaz("key z", "frames 2", "unkey z");
        Assert.True(a.IsPlaying("Attack"));
        Yaz("frames 30");
        // After the attack plays out, the character state is expected to be 12.
        Assert.Equal(12, Ana.m_aaaa);

        Animation s = Yilan.GetComponent<Animation>();
        Assert.Equal(1.3f, s["idleFloor"].speed);
        // Getting near the snake is expected to switch it to mode 1 and speed up its idle
        // animation from 1.3 to 3.3.
        Yaz("key up", "frames 20", "unkey up", "frames 80");
        Assert.Equal(1u, Ana.yilan_mode);
        Assert.Equal(3.3f, s["idleFloor"].speed);
    }

    [Fact]
    public void PauseFreezesAndResumeGoesOn()
    {
        Baslat();
        Yaz("click ctrl_pauseSprite");
        Assert.Equal(6, Ana.m);
        Assert.True(Go("panel_pause") != null);
        Assert.Equal("Level-1", Etiket("GL_pause_level"));
        Assert.Equal("Kill 1 snakes!", Etiket("GL_pause_mission"));
        float t = Ana.zaman;
        Yaz("frames 30");
        // Pausing freezes the clock and stops the music. After resuming, the clock must fall
        // again.
        Assert.Equal(t, Ana.zaman);
        Assert.False(Go("as_music").GetComponent<AudioSource>().isPlaying);

        Yaz("click bt_resume", "frames 1");
        Assert.True(Ana.game_b);
        Assert.Equal(1f, Time.timeScale);
        Yaz("frames 30");
        Assert.True(Ana.zaman < t);

        // Leaving a paused game for the menu must also put time back at normal speed.
        Yaz("click ctrl_pauseSprite", "click bt_pause_menu");
        Assert.Equal(0, Ana.m);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Go("panel_levels") != null);
    }

    [Fact]
    public void KillingTheSnakeCompletesTheLevelAndUnlocksTheNext()
    {
        Baslat();
        Oldur();
        Assert.Equal(1, Ana.gorev_c);
        // A kill scores 10 plus the whole seconds left on the clock.
        Assert.Equal(10 + (int)Ana.zaman, Ana.puan);
        Aferin();
        Assert.Equal(3, Ana.levs[0].stars);
        Assert.Equal(Ana.puan, Ana.levs[0].rekor_puan);
        Assert.Equal(Ana.puan.ToString(), Etiket("aferin_newscore"));
        Assert.True(Go("aferin_yildiz3") != null);
        Assert.False(Ana.levs[1].lock_b);
        // The saved prefs file must hold the star count right after the stars0 key and its tab.
        Assert.Equal("3", System.IO.File.ReadAllText(prefs).Split("stars0\t")[1].Substring(0, 1));

        // Replay keeps the same level, and next moves to the next one.
        Yaz("click aferin_replay", "frames 3");
        Assert.True(Ana.game_b);
        Assert.Equal(0, Ana.lev_i);
        Oldur();
        Aferin();
        Yaz("click aferin_next", "frames 3");
        Assert.Equal(1, Ana.lev_i);
        Assert.True(Ana.game_b);
        Yaz("click ctrl_pauseSprite", "click bt_pause_menu", "frames 1");
        Assert.Equal("***", Sahne.Durum(Go("v001")));
    }

    [Fact]
    public void AKillShowsAPopUpThatFreesItsSlot()
    {
        // Two kills are required, so the first kill leaves play running and its pop-up can be
        // checked.
        Ana.levs[0].gorev_h = 2;
        Baslat();
        Yaz("key up", "frames 12", "unkey up", "key x");
        // Stepping one frame at a time stops right at the first kill, before the 35-frame pop-up
        // ends.
        for (int i = 0; i < 600 && Ana.gorev_c == 0; i++) Yaz("frames 1");
        Yaz("unkey x");
        Assert.Equal(5, Ana.m);
        Assert.True(Ana.puan1_b);
        Assert.Equal(Ana.puan.ToString(), Etiket("puan1"));
        Assert.Equal("1/2", Etiket("Label_gorev"));
        Yaz("frames 35");
        Assert.False(Ana.puan1_b);
        Assert.True(Go("puan1") == null);
    }

    [Fact]
    public void TheSnakeDrainsEnergyUntilTheGameIsOver()
    {
        Baslat();
        // Standing near the snake without attacking lets it drain energy. The total of 950 frames
        // must empty it before the level's time runs out.
        Yaz("key up", "frames 12", "unkey up", "frames 200");
        Assert.True(Ana.enerji < 1f);
        Yaz("frames 750");
        Assert.Equal(8, Ana.m);
        Assert.Equal("Out of energy!!!", Etiket("engbitti_label"));
        Yaz("click bt_gameover_menu");
        Assert.Equal(0, Ana.m);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void NoStrikeWhileJustHitAndDamageGrowsWithTheCharacter()
    {
        Baslat();
        GameObject p = Go("aaaa");
        p.transform.position = new Vector3(0, 0, 8);
        Yaz("frames 1");
        Assert.True(Ana.saldiri_var_b);
        ParticleSystem kan = Go("bloodEff_ps").GetComponent<ParticleSystem>();
        // Ana.darbe_c at 0.1 blocks a strike, so no blood plays; at 0.5 the strike lands.
        Ana.darbe_c = 0.1f;
        p.SendMessage("BtPaw");
        Assert.False(kan.isPlaying);

        // Each loop pass resets the attack state so every BtPaw is accepted. With character 3,
        // four strikes are expected to kill the one snake.
        Ana.select_i = 3;
        for (int i = 0; i < 4; i++)
        {
            Ana.m_aaaa = 0;
            Ana.saldiri_var_b = true;
            Ana.saldiran_go = Yilan;
            Ana.darbe_c = 0.5f;
            p.SendMessage("BtPaw");
            Assert.True(kan.isPlaying);
            Yaz("frames 16");
        }
        Assert.Equal(1, Ana.gorev_c);
    }

    [Fact]
    public void StarsAreStrictAtTheirLimitsAndTheBestIsKept()
    {
        Seviye s = Ana.levs[0];
        s.rekor_puan = 1000;
        // Each pair is a score and its expected stars. A score equal to a limit does not reach it.
        // For example, exactly starLim2 gives 1 star and starLim2 + 1 gives 2.
        foreach (int[] t in new int[][] { new[] { s.starLim1, 0 }, new[] { s.starLim2, 1 }, new[] { s.starLim2 + 1, 2 }, new[] { s.starLim3 + 1, 3 } })
        {
            Ana.puan = t[0];
            // Forcing mode 7 with m7a at 0 and re_b set makes the level-complete step score the
            // level again.
            Ana.m = 7;
            Ana.m7a = 0;
            Ana.re_b = true;
            Yaz("frames 3");
            Assert.Equal(t[1], Ana.levelok_star);
        }
        // None of these scores beats the 1000 record, so it stays and no new record is flagged.
        // The stars stay at the best result, 3.
        Assert.Equal(1000, s.rekor_puan);
        Assert.False(Ana.levelok_rekor_b);
        Assert.Equal(3, s.stars);
    }

    [Fact]
    public void OnlyALevelPastTheFurthestUnlocksTheNext()
    {
        // Level index 2 is behind the furthest level, 5, so finishing it must neither move that
        // mark nor unlock index 3.
        Ana.last_lev_no = 5;
        Ana.lev_i = 2;
        Ana.m = 7;
        Ana.re_b = true;
        Yaz("frames 3");
        Assert.Equal(5, Ana.last_lev_no);
        Assert.True(Ana.levs[3].lock_b);

        // At the last index there is no next level to unlock and no next button.
        Ana.last_lev_no = 39;
        Ana.lev_i = 39;
        Ana.m7a = 0;
        Ana.re_b = true;
        Yaz("frames 200");
        Assert.Equal(39, Ana.last_lev_no);
        Assert.True(Go("aferin_next") == null);
    }

    [Fact]
    public void AdsAndAnalyticsAreAskedOnTheirCycle()
    {
        AndroidAdMobController ads = AndroidAdMobController.instance;
        // One ad is loaded at startup. Starting a level shows it and loads the next.
        Assert.Equal(1, ads.loads);
        Assert.Equal(0, ads.shows);
        Baslat();
        Assert.Equal(1, ads.shows);
        Assert.Equal(2, ads.loads);
        Assert.Contains("Category_play/Action_loading/0", AndroidGoogleAnalytics.instance.events);
        AdMobBanner banner = Go("my_admob_go").GetComponent<AdMobBanner>();
        Assert.Equal(1, banner.shown);
        Yaz("frames 1");
        // After one frame of play, the banner is expected to be in the HideAlt state.
        Assert.Equal("HideAlt", banner.state);

        // Setting Ana.unads_c to 160 is expected to make leaving for the menu show one
        // Advertisement ad and log it in analytics.
        Ana.unads_c = 160f;
        Yaz("click ctrl_pauseSprite");
        Assert.Equal("Hide", banner.state);
        Yaz("click bt_pause_menu");
        Assert.Equal(1, Advertisement.shows);
        Assert.Contains("ist/gecis_c/1", AndroidGoogleAnalytics.instance.events);

        // Each new game start and each OyunBitti call shows one more ad.
        Yaz("click v001", "click bt_play", "frames 3");
        Assert.Equal(2, ads.shows);
        Ana.OyunBitti();
        Yaz("frames 2");
        Assert.Equal(3, ads.shows);
    }
}
