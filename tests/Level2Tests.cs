/*
 * Tests the second level: coin value by fuel level, the fuel can's speed-up, turning, the bus's
 * effects on speed and direction, bus respawn and the fuel marker. Prefabs from GameManager2 are
 * placed on or near Toni so a contact happens in the next frame. Static fields of GameManager2 and
 * GameDes are set and read directly.
 */
using UnityEngine;
using Xunit;

public class Level2Tests
{
    static (GameManager2, GameObject) Start()
    {
        Game.Begin("04 Lvl2 Mofa");
        Engine.Step();
        return (Game.Get<GameManager2>("GameManager"), GameObject.Find("Toni"));
    }

    [Fact]
    public void CoinsPayByFuelLevelACanSpeedsUpAndToniRidesAndTurns()
    {
        var (manager, toni) = Start();
        // Fuel level 1 pays 1 point, 7 pays 5 and 12 pays 25, each added to the points already
        // there.
        foreach (var (level, points) in new[] { (1f, 1), (7f, 5), (12f, 25) })
        {
            GameManager2.kanisterWertigkeit = level;
            int before = GameDes.punkteImGame;
            var coin = Game.At(manager.MunzePrefab, toni.transform.position).GetComponent<CoinLvl2>();
            Engine.Step();
            Assert.Equal(before + points, GameDes.punkteImGame);
            Assert.True(coin.exploSion.activeSelf);
        }
        GameManager2.kanisterWertigkeit = 1;
        Game.At(manager.KanisterPrefab, toni.transform.position);
        Engine.Step();
        // A can taken at fuel level 1 sets gameSpeed to 8.25, raises the level to 2 and shows the
        // speed trail for less than a second.
        Assert.Equal(8.25f, GameManager2.gameSpeed);
        Assert.Equal(2, GameManager2.kanisterWertigkeit);
        Assert.True(manager.SpeedTrail.activeSelf);
        Engine.Run(1);
        Assert.False(manager.SpeedTrail.activeSelf);

        float x = toni.transform.position.x;
        Game.Do("press Space", "wait 0.2");
        Assert.True(GameManager2.leftOn);
        Assert.True(toni.transform.position.x < x);
        x = toni.transform.position.x;
        Game.Do("press Return", "wait 0.2");
        Assert.False(GameManager2.leftOn);
        Assert.True(toni.transform.position.x > x);
        toni.transform.position = new Vector3(4.7f, -3.5f);
        Engine.Step();
        Assert.True(GameManager2.leftOn);
    }

    [Fact]
    public void TheBusWallTurnsToniAndResetsAndTouchingTheBusSlowsTheGame()
    {
        var (manager, toni) = Start();
        GameManager2.kanisterWertigkeit = 4;
        // A bus 1.7 to the side turns Toni left, sets speed 3 and drops the fuel level from 4 to
        // 1. A bus 2.6 above instead logs Heck and sets speed 1, and its y stays the same over the
        // next frame; once it is moved away, speed is 7.
        var bus = Game.At(manager.BusPrefab, toni.transform.position + new Vector3(1.7f, 0));
        Engine.Step();
        Assert.True(GameManager2.leftOn);
        Assert.Equal(3, GameManager2.gameSpeed);
        Assert.Equal(1, GameManager2.kanisterWertigkeit);
        Object.Destroy(bus);

        bus = Game.At(manager.BusPrefab, toni.transform.position + new Vector3(0, 2.6f));
        string log = Game.Output(() => Engine.Run(0.06f));
        Assert.Contains("Heck", log);
        Assert.Equal(1, GameManager2.gameSpeed);
        float y = bus.transform.position.y;
        Engine.Step();
        Assert.Equal(y, bus.transform.position.y);
        bus.transform.position = new Vector3(20, 0);
        Engine.Step();
        Assert.Equal(7, GameManager2.gameSpeed);
    }

    [Fact]
    public void ABusLeavingTheRoadMakesTheNextAndTheMarkerFollowsTheFuelLevel()
    {
        Start();
        var bus = GameObject.Find("Bus(Clone)");
        bus.transform.position = new Vector3(0, -8.8f);
        Engine.Step();
        Assert.False(bus);
        Assert.Equal(10, GameObject.Find("Bus(Clone)").transform.position.y);

        var marker = GameObject.Find("Markierung").transform;
        // For level 3 the expected x is 3 × 106.66 − 906 = −586.02. The other two are sums of the
        // same kind, with part taken at a step of 106.66 / 1.5.
        foreach (var (level, x) in new[] { (3f, 3 * 106.66f - 906), (10f, 533.30005f + 5 * 106.66f / 1.5f - 906), (20f, 533.30005f + 711.0667f + 5 * 106.66f - 906) })
        {
            GameManager2.kanisterWertigkeit = level;
            Engine.Step();
            Assert.Equal(x, marker.localPosition.x, 2);
        }
    }
}
