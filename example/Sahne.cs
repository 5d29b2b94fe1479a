// The Unity player's part, and no more: builds the scene that the game's scripts look up by name,
// runs its frames and turns typed lines into what a player does. The game's logic is all in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;

public static class Sahne
{
    /// <summary>
    /// Each frame advances game time by 1/30 s, so "frames 30" lets one second pass.
    /// </summary>
    public const float KARE = 1.0f / 30.0f;

    /// <summary>
    /// The player object. Kare and the touch and untouch commands send collision messages to it,
    /// and Goster prints its position.
    /// </summary>
    static GameObject aaaa;
    /// <summary>
    /// Colliders the player is touching. Every frame, each one is reported to the player as a stay
    /// contact. The list is cleared when the scene is rebuilt.
    /// </summary>
    static readonly List<Collider> dokunulan = new List<Collider>();

    /// <summary>Builds the scene afresh, with PlayerPrefs kept at prefsYolu, and runs its first frame.</summary>
    public static void Kur(string prefsYolu)
    {
        Engine.Reset();
        // Set before any script is added, since Ana reads its saved levels and settings from
        // PlayerPrefs.
        PlayerPrefs.path = prefsYolu;
        dokunulan.Clear();

        // Each name below is one that Ana.Awake or another script looks up with GameObject.Find,
        // so a renamed object would simply not be found.
        GameObject oyun = Obje("oyun", null);
        oyun.AddComponent<Ana>();
        oyun.AddComponent<MenuMono>();
        Obje("my_admob_go", null).AddComponent<AdMobBanner>();

        GameObject ui = Obje("UI Root", null);
        GameObject uicam = Obje("UICam", ui);
        uicam.AddComponent<Camera>();
        uicam.AddComponent<UICamera>();

        Obje("panel_bg", ui);

        GameObject levels = Obje("panel_levels", ui);
        GameObject scroll = Obje("scrollView", levels);
        scroll.AddComponent<UIPanel>();
        scroll.AddComponent<UIScrollView>();
        // Builds v001 to v040 through the "000" format (i=7 gives "v007"). Each has star sprites
        // and a kilit sprite, which Durum reads. Only v001 gets level1_sc.
        for (int i = 1; i <= 40; i++)
        {
            GameObject v = Yildizlar("v" + i.ToString("000"), scroll);
            Obje("kilit", v).AddComponent<UISprite>();
            v.AddComponent<seviye_buton_sc>();
            if (i == 1) v.AddComponent<level1_sc>();
        }
        // The two numbers are the screen and step that ekran_buton_sc opens, for example
        // bt_settings goes to m 3 and bt_select to m 9.
        Ekran("bt_settings", levels, 3, 0);
        Ekran("bt_credits", levels, 2, 0);
        Ekran("bt_select", levels, 9, 0);

        GameObject play = Obje("panel_play", ui);
        Etiket("GL_play_level", play);
        Etiket("GL_play_high", play);
        Etiket("GL_play_mission", play);
        Yildizlar("go_play_stars", play);
        Ekran("bt_play", play, 4, 0);
        Ekran("bt_play_back", play, 0, 0);

        Ekran("bt_credits_back", Obje("panel_credits", ui), 0, 0);

        GameObject settings = Obje("panel_settings", ui);
        GameObject dil = Obje("sprite_dil", settings);
        dil.AddComponent<language_buton_sc>();
        for (int i = 0; i < 3; i++) Obje("Texture_language_" + i, dil).AddComponent<UITexture>();
        Slider("slider_sound", settings, true);
        Slider("slider_sensor", settings, false);
        Ekran("bt_settings_back", settings, 0, 0);

        GameObject select = Obje("panel_select", ui);
        Etiket("select_youhavegold", select);
        for (int i = 1; i <= 6; i++) Obje("sprite_select_msg" + i, select).AddComponent<UISprite>();
        // select_0 to select_3 each carry their own index, and secim_sc stores that index as
        // Ana.select_i on a click.
        for (int i = 0; i < 4; i++) Obje("select_" + i, select).AddComponent<secim_sc>().no = i;
        Ekran("bt_select_back", select, 0, 0);

        Obje("panel_loading", ui);

        GameObject oyna = Obje("panel_oyna", ui);
        oyna.AddComponent<UITweener>();
        Etiket("GL_oyna_mission", oyna);

        GameObject ctrl = Obje("panel_ctrl", ui);
        foreach (string ad in new string[] { "ctrl_puan", "ctrl_time", "ctrl_uclabel", "ctrl_zehirlabel", "Label_gorev", "fps_label" })
            Etiket(ad, ctrl);
        Ekran("ctrl_pauseSprite", ctrl, 6, 0);
        Obje("sprite_en_aaaa", ctrl).AddComponent<UISlider>();
        Obje("sprite_howtoplay", ctrl).AddComponent<UISprite>();
        // Each control's tus decides which flag or turn message kontrol_sc sends when it is
        // pressed and released.
        foreach (string tus in new string[] { "walk", "run", "attack", "paw", "fps", "right", "left" })
            Obje("ctrl_" + tus, ctrl).AddComponent<kontrol_sc>().tus = tus;

        GameObject puananim = Obje("panel_puananim", ui);
        // puan1 to puan3 each get a puan_sc whose no matches its slot, so it frees the right
        // puan*_b flag.
        for (int i = 1; i <= 3; i++)
        {
            UILabel p = Etiket("puan" + i, puananim);
            p.gameObject.AddComponent<UITweener>();
            p.gameObject.AddComponent<UITweener>();
            p.gameObject.AddComponent<puan_sc>().no = i;
        }

        GameObject pause = Obje("panel_pause", ui);
        Etiket("GL_pause_mission", pause);
        Etiket("GL_pause_level", pause);
        Etiket("GL_pause_high", pause);
        Yildizlar("go_pause_stars", pause);
        // Screen 5 with step 1, which ekran_buton_sc describes as resuming from pause.
        Ekran("bt_resume", pause, 5, 1);
        Ekran("bt_pause_menu", pause, 0, 0);

        GameObject aferin = Obje("panel_aferin", ui);
        Etiket("GL_aferin_level", aferin);
        UILabel yeni = Etiket("aferin_newscore", aferin);
        yeni.gameObject.AddComponent<aferin_newscore>();
        yeni.gameObject.AddComponent<UITweener>();
        Etiket("aferin_maxscore", aferin).gameObject.AddComponent<aferin_maxpuan_sc>();
        UILabel gorev = Etiket("aferin_missionok", aferin);
        gorev.gameObject.AddComponent<aferin_missionok_sc>();
        gorev.gameObject.AddComponent<UITweener>();
        GameObject y1 = Obje("aferin_yildiz1", aferin);
        y1.AddComponent<aferin_yildiz1_sc>();
        GameObject y2 = Obje("aferin_yildiz2", aferin);
        y2.AddComponent<aferin_yildiz2_sc>();
        GameObject y3 = Obje("aferin_yildiz3", aferin);
        y3.AddComponent<aferin_yildiz3_sc>();
        foreach (GameObject y in new GameObject[] { y1, y2, y3 })
        {
            y.AddComponent<UISprite>();
            y.AddComponent<UITweener>();
            y.AddComponent<UITweener>();
        }
        Obje("aferin_main", aferin).AddComponent<aferin_main_sc>();
        Obje("aferin_next", aferin).AddComponent<aferin_next_sc>();
        Obje("aferin_replay", aferin).AddComponent<aferin_replay_sc>();

        GameObject bitti = Obje("panel_oyunbitti", ui);
        Etiket("GL_gameover_level", bitti);
        Ekran("bt_gameover_menu", bitti, 0, 0);
        Ekran("bt_gameover_replay", bitti, 4, 0);

        GameObject msg = Obje("panel_msg", ui);
        GameObject enbitti = Obje("enbitti_sprite", msg);
        enbitti.AddComponent<UITweener>();
        Etiket("engbitti_label", enbitti);

        // Dunya
        Obje("Terrain", null).AddComponent<Terrain>();
        // The play camera starts off. ekran_buton_sc turns it off again on every menu screen.
        Obje("play_cam", null).AddComponent<Camera>().enabled = false;

        aaaa = Obje("aaaa", null);
        aaaa.AddComponent<Rigidbody>();
        aaaa.AddComponent<Collider>();
        aaaa.AddComponent<Animation>();
        aaaa.AddComponent<PlayerController>();
        // The character script is given four textures to choose from.
        aaaa.AddComponent<aaaa_character>().textures = new Texture[] { new Texture(), new Texture(), new Texture(), new Texture() };
        Obje("aaaardr", aaaa).AddComponent<Renderer>();
        Obje("deathExplosion", null).AddComponent<ParticleSystem>();
        Obje("bloodEff_ps", null).AddComponent<ParticleSystem>();

        GameObject sesler = Obje("sesler", null);
        foreach (string ad in new string[] { "as_aferin", "as_click1", "as_fly", "as_gameover", "as_music", "as_run", "as_star1", "as_star2", "as_star3", "as_zehirat" })
            Obje(ad, sesler).AddComponent<AudioSource>();

        GameObject su = Obje("Water", null);
        su.AddComponent<PlanarReflection>();
        su.AddComponent<WaterBase>();
        GameObject tile = Obje("WaterTile", su);
        tile.AddComponent<Renderer>();
        tile.AddComponent<WaterTile>();

        GameObject agac = Obje("agac1", null);
        agac.AddComponent<Collider>();
        agac.AddComponent<agac_dene>();
        // The tree and the rock carry colliders, so touch and untouch can name them.
        agac.transform.position = new Vector3(-5, 0, 3);
        GameObject akarsu = Obje("akarsu", null);
        akarsu.AddComponent<AudioSource>();
        akarsu.AddComponent<akarsu_ses_sc>();
        Obje("kaya1", null).AddComponent<Collider>().transform.position = new Vector3(3, 0, 2);

        GameObject yilan = Obje("yilan1", null);
        // yilan_sc records this as its start and returns the snake here after each kill and
        // whenever Ana.m is 4.
        yilan.transform.position = new Vector3(0, 0, 10);
        Rigidbody rb = yilan.AddComponent<Rigidbody>();
        rb.mass = 20;
        rb.drag = 2;
        rb.angularDrag = 5;
        yilan.AddComponent<Collider>();
        yilan.AddComponent<Animation>();
        yilan.AddComponent<SnakeAnimator>();
        yilan.AddComponent<yilan_sc>();

        Obje("TerrainRand", null).AddComponent<TerrainRand>();
        Obje("TextureHolder", null).AddComponent<TextureHolder>();

        // One frame runs before Kur returns, so the first screen Main prints already shows a
        // stepped scene.
        Kare(1);
    }

    static GameObject Obje(string ad, GameObject ust)
    {
        GameObject go = new GameObject(ad);
        // An object without a parent stays at the root of the scene.
        if (ust != null) go.transform.parent = ust.transform;
        return go;
    }

    /// <summary>
    /// Returns the label itself, so callers can add more components to its object.
    /// </summary>
    static UILabel Etiket(string ad, GameObject ust) { return Obje(ad, ust).AddComponent<UILabel>(); }

    static void Ekran(string ad, GameObject ust, int m, int a)
    {
        ekran_buton_sc b = Obje(ad, ust).AddComponent<ekran_buton_sc>();
        b.hedef_m = m;
        b.hedef_a = a;
    }

    /// <summary>
    /// Adds starz and star1 to star3. Durum counts an enabled star1 to star3 but never starz.
    /// </summary>
    static GameObject Yildizlar(string ad, GameObject ust)
    {
        GameObject go = Obje(ad, ust);
        foreach (string s in new string[] { "starz", "star1", "star2", "star3" }) Obje(s, go).AddComponent<UISprite>();
        return go;
    }

    /// <summary>
    /// ses true ties the slider to Ana.set_sound, false to Ana.set_sensor.
    /// </summary>
    static void Slider(string ad, GameObject ust, bool ses)
    {
        GameObject go = Obje(ad, ust);
        go.AddComponent<UISlider>();
        go.AddComponent<ayar_slider_sc>().ses = ses;
    }

    /// <summary>Runs n frames of 1/30 s; the player's contacts report in each.</summary>
    public static void Kare(int n)
    {
        // A touch lasts across frames until untouch, because each collider is re-reported every
        // frame. A count of zero or less runs no frame.
        for (int i = 0; i < n; i++)
        {
            // Contacts are reported before the frame runs, so the scripts see them during that
            // same frame.
            foreach (Collider c in dokunulan) aaaa.SendMessage("OnCollisionStay", new Collision(c));
            Engine.Frame(KARE);
        }
    }

    static GameObject Bul(string ad)
    {
        // GameObject.Find sees only active objects, so a button on a hidden panel fails here. The
        // ArgumentException becomes a "? " reply in Komut.
        GameObject go = GameObject.Find(ad);
        if (go == null) throw new ArgumentException("nothing active is named " + ad);
        return go;
    }

    /// <summary>
    /// One typed line, one player's action, then one frame: click, press, release, key, unkey,
    /// tilt, touch, untouch, slide, send; frames N lets N frames pass; show returns the screen.
    /// </summary>
    public static string Komut(string satir)
    {
        // Runs of spaces collapse: "  click   bt_play " splits into "click" and "bt_play".
        string[] s = satir.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // A blank line returns "", which Main does not print.
        if (s.Length == 0) return "";
        try
        {
            switch (s[0])
            {
            // show and frames return at once, so neither runs the extra frame every other action
            // gets.
            case "show": return Goster();
            case "frames": Kare(int.Parse(s[1])); return "";
            // Reaches the OnClick of every script on that object, for example ekran_buton_sc or
            // seviye_buton_sc.
            case "click": Bul(s[1]).SendMessage("OnClick"); break;
            // press and release give kontrol_sc its held state as true and false.
            case "press": Bul(s[1]).SendMessage("OnPress", true); break;
            case "release": Bul(s[1]).SendMessage("OnPress", false); break;
            case "key": Input.SetKey(s[1], true); break;
            case "unkey": Input.SetKey(s[1], false); break;
            case "tilt":
                // Only x and y are taken, and z is left at 0. Setting an event count of 1 marks
                // that a reading is waiting.
                Input.acceleration = new Vector3(Sayi(s[1]), Sayi(s[2]), 0);
                Input.accelerationEventCount = 1;
                break;
            case "touch":
                Collider c = Bul(s[1]).GetComponent<Collider>();
                // Announced once as a new contact. From then on, Kare reports it as stay until
                // untouch removes it.
                dokunulan.Add(c);
                aaaa.SendMessage("OnCollisionEnter", new Collision(c));
                break;
            case "untouch":
                Collider u = Bul(s[1]).GetComponent<Collider>();
                dokunulan.Remove(u);
                aaaa.SendMessage("OnCollisionExit", new Collision(u));
                break;
            // ayar_slider_sc sees the new value in its next Update and saves it as a setting.
            case "slide": Bul(s[1]).GetComponent<UISlider>().value = Sayi(s[2]); break;
            // Sends any message name given, with no argument.
            case "send": Bul(s[1]).SendMessage(s[2]); break;
            // An unknown verb runs no frame.
            default: return "unknown: " + s[0];
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is NullReferenceException)
        {
            return "? " + satir.Trim() + ": " + e.Message;
        }
        // Every other action is followed by exactly one frame so the game can respond to it.
        Kare(1);
        return "";
    }

    /// <summary>
    /// Invariant culture means "0.5" parses the same on any system, while "0,5" raises
    /// FormatException.
    /// </summary>
    static float Sayi(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>The screen: its state, the active panels and labels, the play figures and the ads.</summary>
    public static string Goster()
    {
        StringBuilder sb = new StringBuilder();
        // The level number is lev_i+1, so index 0 prints "level 1".
        sb.AppendLine("m " + Ana.m + " (m4a " + Ana.m4a + ", m5a " + Ana.m5a + ", m7a " + Ana.m7a + ", m8a " + Ana.m8a + ")  level " + (Ana.lev_i + 1));
        List<string> paneller = new List<string>();
        foreach (Transform t in GameObject.Find("UI Root").GetComponentsInChildren<Transform>())
            if (t.name.StartsWith("panel_")) paneller.Add(t.name);
        sb.AppendLine("panels: " + string.Join(" ", paneller));
        // The map is printed only while the level panel is shown, as entries such as "1:**" or
        // "2:L".
        if (Ana.panel_levels.activeInHierarchy)
        {
            List<string> sev = new List<string>();
            for (int i = 0; i < 40; i++) sev.Add((i + 1) + ":" + Durum(Ana.lev_go[i]));
            sb.AppendLine("levels: " + string.Join(" ", sev));
        }
        foreach (UILabel l in GameObject.Find("UI Root").GetComponentsInChildren<UILabel>())
            if (l.text != "") sb.AppendLine("  " + l.name + ": " + l.text);
        // Time is printed with one decimal and energy with two, so 0.5 prints as "0.50".
        sb.AppendLine("score " + Ana.puan + "  time " + Ana.zaman.ToString("0.0") + "  energy " + Ana.enerji.ToString("0.00")
            + "  mission " + Ana.gorev_c + "  stars " + Ana.levs[Ana.lev_i].stars + "  character " + Ana.select_i
            + "  language " + Ana.set_dil + "  sound " + Ana.set_sound + "  sensor " + Ana.set_sensor);
        sb.AppendLine("player " + aaaa.transform.position + "  m_aaaa " + Ana.m_aaaa + "  snake " + GameObject.Find("yilan1").transform.position
            + (Ana.saldiri_var_b ? "  attacking" : ""));
        sb.AppendLine("ads: video " + Advertisement.shows + "  interstitial loads " + AndroidAdMobController.instance.loads
            + " shows " + AndroidAdMobController.instance.shows + "  banner " + Ana.my_admob_go.GetComponent<AdMobBanner>().state
            + "  analytics " + AndroidGoogleAnalytics.instance.events.Count);
        return sb.ToString();
    }

    /// <summary>A level button as drawn: L locked, else one * a star shown ("-" for none).</summary>
    public static string Durum(GameObject v)
    {
        string d = "";
        foreach (UISprite s in v.GetComponentsInChildren<UISprite>())
        {
            // A disabled sprite counts for nothing. For example, an open level with two stars
            // shown reads "**".
            if (!s.enabled) continue;
            if (s.name == "kilit") d += "L";
            if (s.name.StartsWith("star") && s.name != "starz") d += "*";
        }
        // A button with no enabled lock and no star shows as "-".
        return d == "" ? "-" : d;
    }
}
