using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game in the scene that example/ builds, with its own PlayerPrefs file, and
/// fails if a script printed an exception.
/// </summary>
public abstract class Oyun : IDisposable
{
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "yilan-" + Guid.NewGuid().ToString("N") + ".txt");

    protected Oyun() { Sahne.Kur(prefs); }

    public void Dispose()
    {
        Assert.Empty(Engine.errors);
        File.Delete(prefs);
    }

    protected static void Yaz(params string[] satirlar)
    {
        foreach (string s in satirlar) Assert.Equal("", Sahne.Komut(s));
    }

    protected static GameObject Go(string ad) { return GameObject.Find(ad); }

    protected static string Etiket(string ad) { return Go(ad).GetComponent<UILabel>().text; }

    protected static GameObject Yilan { get { return GameObject.Find("yilan1"); } }

    /// <summary>From the level info screen to a running game.</summary>
    protected static void Baslat()
    {
        Yaz("click bt_play", "frames 3");
        Assert.True(Ana.game_b);
    }

    /// <summary>Runs to the snake and paws at it until the level is complete.</summary>
    protected static void Oldur()
    {
        Yaz("key up", "frames 12", "unkey up", "key x");
        for (int i = 0; i < 60 && Ana.m == 5; i++) Yaz("frames 10");
        Yaz("unkey x");
        Assert.Equal(7, Ana.m);
    }

    /// <summary>Through the level-complete reveal, to its buttons.</summary>
    protected static void Aferin()
    {
        Yaz("frames 200");
        Assert.True(Go("aferin_main") != null);
    }
}
