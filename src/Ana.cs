/*
 * Holds the game's shared state in static fields that every script reads and writes. Awake finds
 * the panels, labels, sliders, sounds and cameras by name, records the player's start pose, resets
 * the screen steps and ad counters, and hooks the interstitial-loaded callback. It then loads the
 * 40 levels and the settings from PlayerPrefs and selects the last level played. SaveLevs and
 * SaveSet write the same keys back. Oyna readies a level, EnerjiAzalt ends the game when energy
 * runs out, and a few small helpers handle angles, ground height and chance.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's shared state, read and written by every script through its static members. The
/// scene object that carries it binds the panels, labels, sounds and cameras by name in Awake, and
/// reads the saved progress and settings there.
/// </summary>
public class Ana : MonoBehaviour {

    public const float XZLIM = 90.0f;

    // Ekran durumu: m ekran, m4a/m5a/m7a/m8a alt adimlar
    public static int m, m4a, m5a, m5b, m7a, m8a;
    /// <summary>
    /// Each screen change in the shown scripts sets re_b along with Ana.m. game_b gates yilan_sc's
    /// chase and strike, and Awake clears it.
    /// </summary>
    public static bool re_b, re2_b, game_b, m9_b;

    // Seviyeler
    public static Seviye[] levs;
    /// <summary>
    /// Read in parallel with levs: seviye_buton_sc finds a button's index here, and Goster draws
    /// entry i as level i+1.
    /// </summary>
    public static GameObject[] lev_go;
    /// <summary>
    /// lev_i runs from 0 to 39. Goster prints lev_i+1, so index 0 shows as level 1.
    /// </summary>
    public static int lev_i, last_lev_no, selected_lev_no, sv_nextlevel;
    public static Vector2 lev1pos;

    // Oyun
    public static int puan, m5_reg, gorev_c, zehir_sayisi;
    /// <summary>
    /// zaman is the time left. Oyna starts it at the level's sure, and yilan_sc adds its whole
    /// seconds to each kill's score.
    /// </summary>
    public static float zaman, zzaman, m5_t, enerji;
    /// <summary>
    /// Marks which of the pop-up slots puan1..puan3 are in use. puan_sc clears its own flag after
    /// about a second.
    /// </summary>
    public static bool puan1_b, puan2_b, puan3_b;
    public static int levelok_star, levelok_m;
    public static float levelok_c, oyun_bitti_c;
    public static bool levelok_rekor_b;

    // Karakter
    public static int m_aaaa, mb_aaaa, z_anim, atli_m, atli_mb, rand_cam_m, visible_yuruyen_c;
    public static float speed, clbr_y;
    public static float speedrun = 2.0f;
    public static bool fps_b, run_b, snake_die, yilandur, zebra_var;
    /// <summary>
    /// yilan_sc sets this to 1 when a snake starts a strike and back to 0 when the strike ends.
    /// Oyna also resets it to 0.
    /// </summary>
    public static uint yilan_mode;
    /// <summary>
    /// kontrol_sc holds each flag true only while its control is pressed.
    /// </summary>
    public static bool ctrl_walk_b, ctrl_run_b, ctrl_attack_b, ctrl_paw_b, ctrl_fps_b;

    // Yilan saldirisi
    public static bool saldiri_var_b;
    /// <summary>
    /// The snake currently striking, or null. yilan_sc ends a strike only if saldiran_go is itself,
    /// so two snakes cannot take over each other's strike.
    /// </summary>
    public static GameObject saldiran_go;
    /// <summary>
    /// darbe_c is zeroed at each strike start, and yilan_sc sets darbe_t to 1.2.
    /// </summary>
    public static float darbe_c, darbe_t;
    public static Vector3 darbe_kuvvet;

    // Ayarlar
    public static int set_dil, select_i, select_gold;
    /// <summary>
    /// These starting values match the defaults SetYukle uses when no setting is saved.
    /// </summary>
    public static float set_sound = 1.0f;
    public static float set_sensor = 0.5f;

    // Reklam ve istatistik
    public static float unads_c, gecis_timer_c, total_timer_c, total_timer2_c;
    /// <summary>
    /// gecis_m becomes 1 through GecisYuklendi once an interstitial has loaded. Awake resets it to
    /// 0.
    /// </summary>
    public static int gecis_m, gecis_showed_c;
    public static bool gecis_bloke_b, istatistiknokta_b, acildi_b, acildi2_b, as_zehirat_paused_b;

    // Dil tablosu: 0 English, 1 Turkce (sayi once), 2 Espanol
    public static string[][] dil_l = {
        Dil("Level", "Best score", "Kill", "snakes", "Out of energy", "Time is up"),
        Dil("Seviye", "En iyi skor", "yok et", "yilan", "Enerji bitti", "Sure doldu"),
        Dil("Nivel", "Mejor puntuacion", "Mata", "serpientes", "Sin energia", "Se acabo el tiempo"),
    };

    // Sahne
    public static GameObject panel_bg, panel_levels, panel_pause, panel_ctrl, panel_oyna, panel_play, panel_oyunbitti;
    public static GameObject panel_aferin, panel_msg, panel_puananim, panel_credits, panel_settings, panel_loading, panel_select;
    public static GameObject enbitti_sprite, ctrl_pauseSprite, sprite_howtoplay, sprite_dil, sprite_en_aaaa, my_admob_go, aaaa;
    public static GameObject aferin_mainbt, aferin_nextbt, aferin_replaybt;
    public static GameObject aferin_yildiz1_sprite, aferin_yildiz2_sprite, aferin_yildiz3_sprite;
    public static UILabel aferinnewscore_label, aferinmaxscore_label, missionok_label;
    public static UILabel GL_play_level, GL_play_high, GL_play_mission, GL_oyna_mission, GL_pause_mission, GL_pause_level, GL_pause_high;
    public static UILabel GL_aferin_level, GL_gameover_level, engbitti_label, select_youhavegold, fps_label;
    public static UILabel ctrl_puan, ctrl_time, ctrl_uclabel, ctrl_zehirlabel, Label_gorev, puan1, puan2, puan3;
    public static UISprite sprite_select_msg1, sprite_select_msg2, sprite_select_msg3, sprite_select_msg4, sprite_select_msg5, sprite_select_msg6;
    public static UISlider slider_sound, slider_sensor;
    public static AudioSource as_aferin, as_click1, as_fly, as_gameover, as_music, as_run, as_star1, as_star2, as_star3, as_zehirat;
    public static ParticleSystem bloodEff_ps;
    /// <summary>
    /// ekran_buton_sc turns this camera off whenever it opens a menu screen (m below 4).
    /// </summary>
    public static Camera play_cam;
    public static UIScrollView scrollView;

    /// <summary>
    /// Captured once in Awake. Oyna puts the player back to this position and rotation at each
    /// level start.
    /// </summary>
    static Vector3 aaaa_pos;
    static Quaternion aaaa_rot;

    /// <summary>
    /// Each lookup finds only an object that exists and is active under that exact name.
    /// Bul&lt;T&gt; gives null for a missing one, so the fault shows only when the field is first
    /// used. aaaa must be found, because its transform is read below.
    /// </summary>
    void Awake () {
        panel_bg = GameObject.Find("panel_bg");
        panel_levels = GameObject.Find("panel_levels");
        panel_pause = GameObject.Find("panel_pause");
        panel_ctrl = GameObject.Find("panel_ctrl");
        panel_oyna = GameObject.Find("panel_oyna");
        panel_play = GameObject.Find("panel_play");
        panel_oyunbitti = GameObject.Find("panel_oyunbitti");
        panel_aferin = GameObject.Find("panel_aferin");
        panel_msg = GameObject.Find("panel_msg");
        panel_puananim = GameObject.Find("panel_puananim");
        panel_credits = GameObject.Find("panel_credits");
        panel_settings = GameObject.Find("panel_settings");
        panel_loading = GameObject.Find("panel_loading");
        panel_select = GameObject.Find("panel_select");
        enbitti_sprite = GameObject.Find("enbitti_sprite");
        ctrl_pauseSprite = GameObject.Find("ctrl_pauseSprite");
        sprite_howtoplay = GameObject.Find("sprite_howtoplay");
        sprite_dil = GameObject.Find("sprite_dil");
        sprite_en_aaaa = GameObject.Find("sprite_en_aaaa");
        my_admob_go = GameObject.Find("my_admob_go");
        aaaa = GameObject.Find("aaaa");

        GL_play_level = Bul<UILabel>("GL_play_level");
        GL_play_high = Bul<UILabel>("GL_play_high");
        GL_play_mission = Bul<UILabel>("GL_play_mission");
        GL_oyna_mission = Bul<UILabel>("GL_oyna_mission");
        GL_pause_mission = Bul<UILabel>("GL_pause_mission");
        GL_pause_level = Bul<UILabel>("GL_pause_level");
        GL_pause_high = Bul<UILabel>("GL_pause_high");
        GL_aferin_level = Bul<UILabel>("GL_aferin_level");
        GL_gameover_level = Bul<UILabel>("GL_gameover_level");
        engbitti_label = Bul<UILabel>("engbitti_label");
        select_youhavegold = Bul<UILabel>("select_youhavegold");
        fps_label = Bul<UILabel>("fps_label");
        ctrl_puan = Bul<UILabel>("ctrl_puan");
        ctrl_time = Bul<UILabel>("ctrl_time");
        ctrl_uclabel = Bul<UILabel>("ctrl_uclabel");
        ctrl_zehirlabel = Bul<UILabel>("ctrl_zehirlabel");
        Label_gorev = Bul<UILabel>("Label_gorev");
        puan1 = Bul<UILabel>("puan1");
        puan2 = Bul<UILabel>("puan2");
        puan3 = Bul<UILabel>("puan3");
        sprite_select_msg1 = Bul<UISprite>("sprite_select_msg1");
        sprite_select_msg2 = Bul<UISprite>("sprite_select_msg2");
        sprite_select_msg3 = Bul<UISprite>("sprite_select_msg3");
        sprite_select_msg4 = Bul<UISprite>("sprite_select_msg4");
        sprite_select_msg5 = Bul<UISprite>("sprite_select_msg5");
        sprite_select_msg6 = Bul<UISprite>("sprite_select_msg6");
        slider_sound = Bul<UISlider>("slider_sound");
        slider_sensor = Bul<UISlider>("slider_sensor");
        as_aferin = Bul<AudioSource>("as_aferin");
        as_click1 = Bul<AudioSource>("as_click1");
        as_fly = Bul<AudioSource>("as_fly");
        as_gameover = Bul<AudioSource>("as_gameover");
        as_music = Bul<AudioSource>("as_music");
        as_run = Bul<AudioSource>("as_run");
        as_star1 = Bul<AudioSource>("as_star1");
        as_star2 = Bul<AudioSource>("as_star2");
        as_star3 = Bul<AudioSource>("as_star3");
        as_zehirat = Bul<AudioSource>("as_zehirat");
        bloodEff_ps = Bul<ParticleSystem>("bloodEff_ps");
        play_cam = Bul<Camera>("play_cam");
        scrollView = Bul<UIScrollView>("scrollView");

        // Taken here, before any frame moves the player, so that Oyna's reset returns it to the
        // scene's starting spot.
        aaaa_pos = aaaa.transform.position;
        aaaa_rot = aaaa.transform.rotation;

        // Oyunun yeni acilisi: ekran adimlari, sayaclar ve reklam dongusu sifirdan baslar.
        m = m4a = m5a = m5b = m7a = m8a = gecis_m = gecis_showed_c = 0;
        unads_c = gecis_timer_c = total_timer_c = total_timer2_c = 0.0f;
        game_b = acildi_b = acildi2_b = gecis_bloke_b = false;

        // Yuklenen gecis reklami gosterilmeyi bekler (gecis_m 1).
        AndroidAdMobController.instance.interstitialLoaded = GecisYuklendi;

        // LevsYukle must run before the two lines below, because it is what loads last_lev_no from
        // PlayerPrefs.
        LevsYukle();
        SetYukle();
        lev_i = last_lev_no;
        selected_lev_no = last_lev_no;
    }

    static void GecisYuklendi() {
        gecis_m = 1;
    }

    /// <summary>
    /// Returns null both when no active object has that name and when the object lacks a component
    /// of type T.
    /// </summary>
    static T Bul<T>(string ad) where T : Component {
        GameObject go = GameObject.Find(ad);
        if(go == null) return null;
        return go.GetComponent<T>();
    }

    /// <summary>
    /// Builds one language row. For example, Dil("Level", ...) puts "Level" at index 0, while
    /// indices 2 and 5 to 36 stay empty strings.
    /// </summary>
    static string[] Dil(string seviye, string rekor, string fiil, string yilan, string enerji_bitti, string sure_doldu) {
        string[] d = new string[39];
        for(int i=0;i<39;i++) d[i] = "";
        d[0] = seviye;
        d[1] = rekor;
        d[3] = fiil;
        d[4] = yilan;
        d[37] = enerji_bitti;
        d[38] = sure_doldu;
        return d;
    }

    /// <summary>
    /// 40 levels: the first open, the rest locked. Every fourth level asks one more snake and each
    /// gives 5 s more. A kill scores 10 plus the whole seconds left, so a star limit is the kills
    /// times 10 plus a third (2 stars) or two thirds (3 stars) of the time limit.
    /// </summary>
    static void LevsYukle() {
        levs = new Seviye[40];
        for(int i=0;i<40;i++) {
            Seviye s = new Seviye();
            s.gorev_m = 0;
            // Integer division steps the count every fourth level. For example, i=0..3 asks 1
            // snake, i=4..7 asks 2, and i=39 asks 10.
            s.gorev_h = 1 + i/4;
            s.sure = 45.0f + 5.0f*i;
            s.starLim1 = s.gorev_h * 10;
            // The cast truncates the seconds. For i=5: gorev_h 2 and sure 70 give starLim1 20,
            // starLim2 2*(10+23)=66 and starLim3 2*(10+46)=112. For i=0: 10, 25 and 40.
            s.starLim2 = s.gorev_h * (10 + (int)(s.sure/3.0f));
            s.starLim3 = s.gorev_h * (10 + (int)(s.sure*2.0f/3.0f));
            // A stored 1 means locked. With no saved key, level 0 reads as 0 (open) and every
            // other level reads as 1 (locked).
            s.lock_b = PlayerPrefs.GetInt("lock" + i, i == 0 ? 0 : 1) == 1;
            s.rekor_puan = PlayerPrefs.GetInt("rekor" + i, 0);
            s.stars = PlayerPrefs.GetInt("stars" + i, 0);
            levs[i] = s;
        }
        last_lev_no = PlayerPrefs.GetInt("last_lev_no", 0);
    }

    static void SetYukle() {
        set_dil = PlayerPrefs.GetInt("set_dil", 0);
        set_sound = PlayerPrefs.GetFloat("set_sound", 1.0f);
        set_sensor = PlayerPrefs.GetFloat("set_sensor", 0.5f);
        select_i = PlayerPrefs.GetInt("select_i", 0);
        select_gold = PlayerPrefs.GetInt("select_gold", 0);
    }

    /// <summary>
    /// Writes the same "lock", "rekor" and "stars" keys plus index that LevsYukle reads, so a later
    /// Awake restores them. PlayerPrefs.Save then writes them to disk.
    /// </summary>
    public static void SaveLevs() {
        for(int i=0;i<40;i++) {
            PlayerPrefs.SetInt("lock" + i, levs[i].lock_b ? 1 : 0);
            PlayerPrefs.SetInt("rekor" + i, levs[i].rekor_puan);
            PlayerPrefs.SetInt("stars" + i, levs[i].stars);
        }
        PlayerPrefs.SetInt("last_lev_no", last_lev_no);
        PlayerPrefs.Save();
    }

    public static void SaveSet() {
        PlayerPrefs.SetInt("set_dil", set_dil);
        PlayerPrefs.SetFloat("set_sound", set_sound);
        PlayerPrefs.SetFloat("set_sensor", set_sensor);
        PlayerPrefs.SetInt("select_i", select_i);
        PlayerPrefs.SetInt("select_gold", select_gold);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Once the sliders are set to the stored values, ayar_slider_sc sees no difference in its next
    /// Update and does not save again.
    /// </summary>
    public static void AyarlaraGoreUI() {
        slider_sound.value = set_sound;
        slider_sensor.value = set_sensor;
    }

    /// <summary>
    /// Readies level lev_i: time runs, the score, mission count and pop-up slots start empty, the
    /// energy is full, no attack is on, and the player stands at its start.
    /// </summary>
    public static void Oyna() {
        // Time must run at its normal rate for the level, even if an earlier screen changed
        // Time.timeScale.
        Time.timeScale = 1.0f;
        puan = 0;
        gorev_c = 0;
        m5_t = 0.0f;
        m5b = 0;
        puan1_b = puan2_b = puan3_b = false;
        enerji = 1.0f;
        saldiri_var_b = false;
        saldiran_go = null;
        darbe_c = 0.0f;
        yilan_mode = 0;
        m_aaaa = 0;
        // The countdown starts at the level's full time limit, for example 45 s for level 1.
        zaman = levs[lev_i].sure;

        aaaa.transform.position = aaaa_pos;
        aaaa.transform.rotation = aaaa_rot;
        // Clearing the velocity keeps motion carried over from the last game from moving the
        // player off its start spot.
        aaaa.rigidbody.velocity = Vector3.zero;
        aaaa.SendMessage("Imp");
    }

    /// <summary>
    /// Moves to screen 8 at step 0 and sets re_b, the same way the shown screen changes are made.
    /// </summary>
    public static void OyunBitti() {
        m = 8;
        m8a = 0;
        re_b = true;
    }

    /// <summary>
    /// Energy is clamped at 0 rather than going negative. For example, 0.1 minus 0.25 gives 0 and
    /// ends the game.
    /// </summary>
    public static void EnerjiAzalt(float f) {
        enerji -= f;
        if(enerji <= 0.0f) {
            enerji = 0.0f;
            OyunBitti();
        }
    }

    public static void UnReklam() {
        Advertisement.Show();
    }

    /// <summary>The angle in (-180, 180].</summary>
    public static float Aci180(float a) {
        // C# % keeps the sign of a. Examples: 540 gives 180; 270 gives -90; -190 gives 170; -540
        // becomes -180, then 180.
        a = a % 360.0f;
        if(a > 180.0f) a -= 360.0f;
        if(a <= -180.0f) a += 360.0f;
        return a;
    }

    /// <summary>The ground's height under x, z.</summary>
    public static float TerH(float x, float z) {
        // Returns 0 when no terrain is active. SampleHeight is relative to the terrain, so the
        // terrain's own y is added to get a world height.
        Terrain t = Terrain.activeTerrain;
        if(t == null) return 0.0f;
        return t.SampleHeight(new Vector3(x, 0.0f, z)) + t.transform.position.y;
    }

    /// <summary>True with probability p.</summary>
    public static bool Sans(float p) {
        // With p at 0 or below this is never true, because Random.value is never negative.
        return Random.value < p;
    }
}
