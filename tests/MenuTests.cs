/*
 * Drives the menus the way a player would, through text commands, and checks the screen objects,
 * labels and static game state that come out. Each test starts on the level info screen for the
 * first level. Ana.m is expected to be 0 on the level map, 1 on level info and 2 on credits.
 * Calling Sahne.Kur again with the same prefs file rebuilds the scene, so later asserts show what
 * was saved and read back.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Oyun
{
    [Fact]
    public void LevelMapShowsLocksAndOpensOnlyUnlockedLevels()
    {
        // The test starts on level info, so going back is what shows the level map.
        Yaz("click bt_play_back");
        Assert.Equal(0, Ana.m);
        Assert.False(Go("panel_play") != null);
        // On the map, "-" marks an open level with no stars and "L" marks a locked one.
        Assert.Equal("-", Sahne.Durum(Go("v001")));
        Assert.Equal("L", Sahne.Durum(Go("v002")));

        // Clicking a locked level must leave the screen unchanged; only the open first level moves
        // Ana.m to 1.
        Yaz("click v002");
        Assert.Equal(0, Ana.m);
        Yaz("click v001");
        Assert.Equal(1, Ana.m);
        Assert.True(Go("panel_play") != null);
    }

    [Fact]
    public void ScrollClampsAndMirrorsTheSelectedLevel()
    {
        UIScrollView sv = Go("scrollView").GetComponent<UIScrollView>();
        // Each pair is a level index and the scroll step expected for it. For example, index 18
        // expects step 15, so the clip offset is 2550 and the view's x is -2550. The level is
        // unlocked first so its click is accepted.
        foreach (int[] t in new int[][] { new[] { 5, 5 }, new[] { 18, 15 }, new[] { 30, 9 }, new[] { 39, 0 } })
        {
            Ana.levs[t[0]].lock_b = false;
            Yaz("click v" + (t[0] + 1).ToString("000"));
            // The panel offset and the view position must move by the same amount in opposite
            // directions.
            Assert.Equal(t[1] * 170.0f, sv.panel.clipOffset.x);
            Assert.Equal(t[1] * -170.0f, sv.transform.localPosition.x);
        }
    }

    [Fact]
    public void LevelInfoShowsNumberBestMissionAndStarsInTheChosenLanguage()
    {
        Ana.levs[4].lock_b = false;
        Ana.levs[4].rekor_puan = 77;
        Ana.levs[4].stars = 2;
        // Language 1 is set before the click, so every label is built in that language.
        Ana.set_dil = 1;
        Yaz("click v005");
        // The label shows the one-based number, so index 4 appears as 5.
        Assert.Equal("Seviye-5", Etiket("GL_play_level"));
        Assert.Equal("En iyi skor: 77", Etiket("GL_play_high"));
        Assert.Equal("2 yilan yok et!", Etiket("GL_play_mission"));
        // Two stars show as two asterisks.
        Assert.Equal("**", Sahne.Durum(Go("go_play_stars")));
    }

    [Fact]
    public void CreditsOpenAndGoBack()
    {
        // Credits are reached from the level map, which must be hidden while credits are open.
        Yaz("click bt_play_back", "click bt_credits");
        Assert.Equal(2, Ana.m);
        Assert.True(Go("panel_credits") != null);
        Assert.True(Go("panel_levels") == null);
        Yaz("click bt_credits_back");
        Assert.True(Go("panel_levels") != null);
        Assert.True(Go("panel_credits") == null);
    }

    [Fact]
    public void SettingsSwitchLanguageAndSlidersAndSaveThem()
    {
        Yaz("click bt_play_back", "click bt_settings");
        // Language 0 and full sound volume are the defaults in a fresh prefs file.
        Assert.True(Go("Texture_language_0").GetComponent<UITexture>().enabled);
        Assert.False(Go("Texture_language_1").GetComponent<UITexture>().enabled);
        Assert.Equal(1.0f, Go("slider_sound").GetComponent<UISlider>().value);

        // Four clicks are expected to end on language 1.
        Yaz("click sprite_dil", "click sprite_dil", "click sprite_dil", "click sprite_dil");
        Assert.Equal(1, Ana.set_dil);
        Assert.True(Go("Texture_language_1").GetComponent<UITexture>().enabled);
        Assert.False(Go("Texture_language_0").GetComponent<UITexture>().enabled);

        Yaz("slide slider_sound 0.25", "slide slider_sensor 0.75");
        Assert.Equal(0.25f, Ana.set_sound);
        // The slider value must reach the scene's AudioSource as well as the setting.
        Assert.Equal(0.25f, Go("akarsu").GetComponent<AudioSource>().volume);

        // These values come back only if the settings were written to the prefs file.
        Sahne.Kur(prefs);
        Assert.Equal(1, Ana.set_dil);
        Assert.Equal(0.25f, Ana.set_sound);
        Assert.Equal(0.75f, Ana.set_sensor);
        // The info label now uses the saved language.
        Assert.Equal("Seviye-1", Etiket("GL_play_level"));
    }

    [Fact]
    public void CharacterChoiceShowsGoldAndPicksSkinAndIsSaved()
    {
        Ana.select_gold = 120;
        Yaz("click bt_play_back", "click bt_select");
        Assert.Equal("120", Etiket("select_youhavegold"));
        Assert.True(Go("sprite_select_msg1") == null);

        // The choice must outlast leaving the select screen and opening a level.
        Yaz("click select_2", "click bt_select_back", "click v001");
        Assert.Equal(2, Ana.select_i);
        Baslat();
        // One frame lets the character apply the chosen texture.
        Yaz("frames 1");
        Texture[] skins = Go("aaaa").GetComponent<aaaa_character>().textures;
        Assert.Same(skins[2], Go("aaaardr").GetComponent<Renderer>().material.mainTexture);

        Sahne.Kur(prefs);
        Assert.Equal(2, Ana.select_i);
    }

    [Fact]
    public void ProgressIsReadBackOnTheNextStart()
    {
        // Wins level 1 with three stars. The restart below must then show those stars, open level
        // 2 and start on level 2.
        Baslat();
        Oldur();
        Aferin();
        Sahne.Kur(prefs);
        Yaz("click bt_play_back");
        Assert.Equal("***", Sahne.Durum(Go("v001")));
        Assert.Equal("-", Sahne.Durum(Go("v002")));
        Assert.Equal(1, Ana.lev_i);
    }

    [Fact]
    public void SceneScriptsDoTheirPart()
    {
        // Two frames give the water scripts time to set their tiles.
        Yaz("frames 2");
        Assert.True(Go("Water").GetComponent<PlanarReflection>().tiles > 0);
        Assert.True(Go("Water").GetComponent<WaterBase>().tiles > 0);

        // Exp disables the tree's collider and moves it far up; Imp must turn the collider back
        // on.
        Yaz("send agac1 Exp");
        Assert.False(Go("agac1").GetComponent<Collider>().enabled);
        Assert.Equal(1234567f, Go("agac1").transform.position.y);
        Yaz("send agac1 Imp");
        Assert.True(Go("agac1").GetComponent<Collider>().enabled);

        Ana.levs[4].lock_b = false;
        Yaz("click v005", "frames 1");
        // -680 is four of the 170 steps used in the scroll test, for level index 4.
        Assert.Equal(-680f, Ana.lev1pos.x);
    }
}
