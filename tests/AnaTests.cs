/*
 * Xunit facts on the static Ana: angle wrapping into the range above -180 up to 180, the height
 * under a point of the terrain, the chance check at 0 and at 1, the order of the level table,
 * energy running out, and Oyna's reset of a level.
 */
using UnityEngine;
using Xunit;

public class AnaTests : Oyun
{
    [Fact]
    public void Aci180WrapsIntoTheHalfOpenRange()
    {
        Assert.Equal(-90f, Ana.Aci180(270f));
        Assert.Equal(180f, Ana.Aci180(180f));
        Assert.Equal(180f, Ana.Aci180(-180f));
        Assert.Equal(10f, Ana.Aci180(730f));
        Assert.Equal(-10f, Ana.Aci180(-370f));
    }

    [Fact]
    public void TerHFollowsTheTerrain()
    {
        Terrain t = Go("Terrain").GetComponent<Terrain>();
        t.heights = new float[,] { { 0f, 0f }, { 1f, 1f } };
        t.transform.position = new Vector3(0, 2, 0);
        // At x a quarter of the terrain's width, SampleHeight blends the x rows 0 and 1 to 0.25,
        // giving 0.25 of size.y; the expected value adds the terrain's y of 2, and z = 30 changes
        // nothing because the two z columns are equal.
        Assert.Equal(2f + 0.25f * t.size.y, Ana.TerH(0.25f * t.size.x, 30f), 3);
    }

    [Fact]
    public void SansIsNeverBelowZeroAndAlwaysAtOne()
    {
        for (int i = 0; i < 50; i++)
        {
            Assert.False(Ana.Sans(0f));
            Assert.True(Ana.Sans(1f));
        }
    }

    [Fact]
    public void LevelsRiseAndOnlyTheFirstIsOpen()
    {
        Assert.False(Ana.levs[0].lock_b);
        for (int i = 1; i < 40; i++)
        {
            Assert.True(Ana.levs[i].lock_b);
            Assert.True(Ana.levs[i].gorev_h >= Ana.levs[i - 1].gorev_h);
            Assert.True(Ana.levs[i].sure > Ana.levs[i - 1].sure);
            Assert.True(Ana.levs[i].starLim1 < Ana.levs[i].starLim2 && Ana.levs[i].starLim2 < Ana.levs[i].starLim3);
        }
    }

    [Fact]
    public void EnergyGoneEndsTheGame()
    {
        Baslat();
        Ana.EnerjiAzalt(0.5f);
        Assert.Equal(5, Ana.m);
        Ana.EnerjiAzalt(0.5f);
        Assert.Equal(8, Ana.m);
    }

    [Fact]
    public void OynaResetsTheLevel()
    {
        Baslat();
        Yaz("key up", "frames 10", "unkey up");
        Ana.puan = 50;
        Ana.gorev_c = 1;
        Ana.saldiri_var_b = true;
        Ana.Oyna();
        Assert.Equal(0, Ana.puan);
        Assert.Equal(0, Ana.gorev_c);
        Assert.False(Ana.saldiri_var_b);
        Assert.Equal(1f, Ana.enerji);
        Assert.Equal(Ana.levs[0].sure, Ana.zaman);
        Assert.Equal(0f, Go("aaaa").transform.position.z);
    }
}
