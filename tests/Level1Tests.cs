/*
 * Tests Toni in the first level: running, jumping from the ground, landing on a branch, the coin
 * and shadow layout of the rows, and the slingshot. Each test starts the scene through Start,
 * which runs one frame before Toni is looked up. It then switches row objects by hand to get a
 * known case.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Level1Tests
{
    static ToniSpringt Start()
    {
        Game.Begin("03 Lvl1 Schulhof");
        Engine.Step();
        return Game.Get<ToniSpringt>("Toni");
    }

    /// <summary>
    /// Child n of Reihen may lack a ReiheDesigner, and then this gives null, which the row check
    /// skips.
    /// </summary>
    static ReiheDesigner Row(int n) => GameObject.Find("Reihen").transform.GetChild(n).GetComponent<ReiheDesigner>();

    [Fact]
    public void ToniRunsJumpsOnlyFromTheGroundLandsOnABranchAndTakesItsCoin()
    {
        var toni = Start();
        var body = toni.GetComponent<Rigidbody2D>();
        var row = Row(0);
        row.aestePos[4].SetActive(true);
        row.schattenPos[4].SetActive(true);
        row.schleudernPos[4].SetActive(false);
        // Uses whichever coin kind is already active in slot 4, or else the copper one, so a coin
        // sits on the branch.
        var coin = new[] { row.kupfercoinsPos[4], row.silbercoinsPos[4], row.coinsPos[4] }.FirstOrDefault(c => c.activeSelf) ?? row.kupfercoinsPos[4];
        coin.SetActive(true);
        // TypeOfCoin indexes the expected points: type 1, for example, gives 5. Points start at 0
        // from Game.Begin.
        int value = new[] { 1, 5, 25 }[coin.GetComponent<CoinLvl1>().TypeOfCoin];

        Engine.Run(2);
        Assert.Equal(3.26f, toni.transform.position.x, 2);
        Assert.Equal(3, toni.transform.position.y, 2);
        // After two seconds of running Toni stands at (3.26, 3). The jump from there must end on
        // the branch at height 5.7 with no vertical speed, having taken the coin and hidden the
        // shadow.
        Game.JumpsOnceFromTheGround(body);
        Engine.Run(1.5f);
        Assert.Equal(5.7f, toni.transform.position.y, 2);
        Assert.Equal(0, body.velocity.y);
        Assert.Equal(value, GameDes.punkteImGame);
        Assert.False(row.schattenPos[4].activeSelf);
        Assert.Same(toni.sprites[0], toni.spriteBody.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(7.7f, GameObject.Find("Main Camera").transform.position.y, 2);
    }

    [Fact]
    public void AHeldJumpKeyOrButtonRisesHigherThanATap()
    {
        var toni = Start();
        var body = toni.GetComponent<Rigidbody2D>();
        Engine.Run(2);
        // Each measurement puts Toni back on the same ground spot, runs one frame and gives the
        // input. It stops at the top of the rise, where vertical speed first drops to zero or
        // below.
        float Peak(string input)
        {
            toni.transform.position = new Vector3(3.26f, 3);
            Engine.Step();
            Game.Do(input);
            Game.RunUntil(() => body.velocity.y <= 0, 2);
            return toni.transform.position.y;
        }
        float tapped = Peak("press Space");
        Assert.True(Peak("hold Space") > tapped + 2);
        // Space is released so the pointer measurement is not helped by a key still held.
        Game.Do("release Space");
        Assert.True(Peak("click Toni OnPointerDown") > tapped + 2);
    }

    [Fact]
    public void RowsHaveCoinsByHeightShadowsOnlyUnderABranchOrSlingshotAndAlwaysABranch()
    {
        var toni = Start();
        var tiers = new HashSet<int>();
        for (int n = 0; n < GameObject.Find("Reihen").transform.childCount; n++)
        {
            var r = Row(n);
            if (r == null) continue;
            Assert.Contains(true, Enumerable.Range(0, 5).Select(i => r.aestePos[i].activeSelf || r.schleudernPos[i].activeSelf));
            for (int i = 0; i < 5; i++)
            {
                float y = r.kupfercoinsPos[i].transform.position.y;
                // The copper coin's height stands for the slot: above HoeheStufe3 means tier 2,
                // above HoeheStufe2 tier 1, otherwise tier 0. Any active coin there must be of
                // that type, and all three types must turn up across the rows.
                int tier = y > toni.HoeheStufe3 ? 2 : y > toni.HoeheStufe2 ? 1 : 0;
                var active = new[] { r.kupfercoinsPos[i], r.silbercoinsPos[i], r.coinsPos[i] }.Where(c => c.activeSelf).ToList();
                Assert.True(active.Count <= 1);
                foreach (var c in active) tiers.Add(c.GetComponent<CoinLvl1>().TypeOfCoin);
                Assert.All(active, c => Assert.Equal(tier, c.GetComponent<CoinLvl1>().TypeOfCoin));
                if (r.schattenPos[i].activeSelf) Assert.True(r.aestePos[i].activeSelf || r.schleudernPos[i].activeSelf);
            }
        }
        Assert.Equal(3, tiers.Count);
    }

    [Fact]
    public void SubmitTurnsToniAndASlingshotThrowsHimUpThenGivesBackHisWay()
    {
        var toni = Start();
        var body = toni.GetComponent<Rigidbody2D>();
        Engine.Run(2);
        Game.Do("press Return", "wait 1");
        Assert.True(toni.leftOn);
        Assert.True(toni.transform.position.x < 2);

        var row = Row(0);
        row.aestePos[2].SetActive(false);
        row.schleudernPos[2].SetActive(true);
        // Slot 2 of row 0 now holds a slingshot instead of a branch, and Toni is placed at rest at
        // (-0.44, 6).
        toni.transform.position = new Vector3(-0.44f, 6);
        body.velocity = new Vector2(0, 0);
        Game.RunUntil(() => toni.superJump, 1);
        Assert.True(toni.schleuderStaub.activeSelf);
        Assert.Contains("schleuderOn", row.schleudernPos[2].GetComponent<Animator>().triggers);
        Assert.True(body.velocity.y > 20);
        float x = toni.transform.position.x;
        // For 0.48 seconds the throw keeps his x unchanged while he climbs past 12. By 0.52
        // seconds it has ended, and 0.2 seconds later his x is smaller again, as leftOn is still
        // set.
        Engine.Run(0.48f);
        Assert.True(toni.superJump);
        Assert.True(toni.transform.position.y > 12);
        Assert.Equal(x, toni.transform.position.x, 3);
        Engine.Run(0.04f);
        Assert.False(toni.superJump);
        Assert.False(toni.schleuderStaub.activeSelf);
        Engine.Run(0.2f);
        Assert.True(toni.transform.position.x < x);
    }
}
