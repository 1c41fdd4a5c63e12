/*
 * Tests the third level: Toni's slow turn and screen wrap, coin and ring pickups, and which coin
 * each tier spawns. GameDes.punkteImGame and MgmtLvl3.wertigKeit serve as the shared counters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level3Tests
{
    [Fact]
    public void ToniTurnsSlowlyWrapsTakesCoinsAndRingsWhileTheyRise()
    {
        Game.Begin("05 Lvl3 SkyDive");
        var toni = Game.Get<SkyDivingToni>("Toni");
        var manager = Game.Get<MgmtLvl3>("GameManager");
        Engine.Step();
        Game.Do("press Space");
        // At first Space only sets reduceSpeed; within a second the turn completes, with leftOn
        // set and speed below 0.5.
        Assert.True(toni.reduceSpeed && !toni.leftOn);
        Game.RunUntil(() => !toni.reduceSpeed, 1);
        Assert.True(toni.leftOn && toni.speed < 0.5f);
        float x = toni.transform.position.x;
        Engine.Run(0.2f);
        Assert.True(toni.transform.position.x < x);
        toni.transform.position = new Vector3(-9.99f, 1);
        Engine.Step();
        // Just inside the left edge at -9.99, one frame moves Toni to x 10.
        Assert.Equal(10, toni.transform.position.x);

        var coin = Object.Instantiate(manager.coinPrefab3, toni.transform.position, Quaternion.identity).GetComponent<CoinObject>();
        Engine.Step();
        Assert.Equal(25, GameDes.punkteImGame);
        Assert.True(coin.explosion.activeSelf);
        Assert.False(coin.coinBody.activeSelf);
        var ring = Object.Instantiate(manager.ringPrefab, toni.transform.position, Quaternion.identity).GetComponent<RingBew>();
        Engine.Step();
        Assert.Equal(1, MgmtLvl3.wertigKeit);
        Assert.True(ring.smokeTrails.activeSelf);
        Engine.Run(0.5f);
        Assert.False(coin.gameObject);

        Engine.Run(2.5f);
        Assert.True(manager.Hilfe.activeSelf);
        Assert.True(GameObject.Find("Kupfermuenze(Clone)").transform.position.y > -5);
        Assert.True(GameObject.Find("Ring(Clone)").transform.position.y > -10);
    }

    [Fact]
    public void EachTierSpawnsItsCoinNoneAboveTheThirdAndTheMarkerFollows()
    {
        Game.Begin("05 Lvl3 SkyDive");
        GameObject.Find("Toni").SetActive(false);
        Engine.Step();
        var names = new[] { "Kupfermuenze", "Silbermuenze", "Goldmuenze" };
        int[] Count() => names.Select(n => Engine.world.Count(g => g.name == n + "(Clone)")).ToArray();
        // Each pair gives a tier and the index of the coin it must spawn within 0.6 seconds. Tier
        // 4, for example, adds one Silbermuenze clone and none of the others, while tier 10 adds
        // none.
        foreach (var (tier, coin) in new[] { (0, 0), (4, 1), (7, 2), (10, -1) })
        {
            MgmtLvl3.wertigKeit = tier;
            var before = Count();
            Engine.Run(0.6f);
            var after = Count();
            for (int i = 0; i < 3; i++) Assert.Equal(before[i] + (i == coin ? 1 : 0), after[i]);
        }
        MgmtLvl3.wertigKeit = 2;
        Engine.Step();
        // Tier 2 expects 2 × 106.66 − 906 = −692.68.
        Assert.Equal(2 * 106.66f - 906, GameObject.Find("Markierung").transform.localPosition.x, 2);
    }
}
