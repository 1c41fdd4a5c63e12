/*
 * Checks two playable scenes and a start screen button by running frames and reading public
 * fields. The platform test walks Toni, jumps from a platform, collects bonuses and lets him drop
 * from a height; the prototype test walks, turns, jumps and steers a spawned ball; the last test
 * counts log lines while a button is held.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OlderScriptsTests
{
    [Fact]
    public void ThePlatformLevelWalksTurnsJumpsPaysBonusesAndSendsAFallenToniBack()
    {
        Game.Begin(TeesyTonesStart.Plattformen);
        var toni = Game.Get<ToniTones>("ToniTones");
        var collider = toni.GetComponent<BoxCollider2D>();
        Engine.Run(2.6f);
        // Toni heads left and passes x -7 by 2.6 s, turns by 2.8 s, and R sends him left again.
        Assert.True(toni.walkLeft && toni.transform.position.x < -7);
        Engine.Run(0.2f);
        Assert.False(toni.walkLeft);
        Game.Do("press R");
        Assert.True(toni.walkLeft);

        var platforms = toni.plattFormCon.transform;
        Assert.Contains(Enumerable.Range(0, platforms.childCount), i => platforms.GetChild(i).childCount == 1);
        var platform = platforms.GetChild(0).gameObject;
        Assert.Equal(5, platform.transform.position.y);
        // 0.71 above the platform at y 5 puts him on it; the recorded takeoff height must land
        // between 5.6 and 5.75.
        toni.transform.position = platform.transform.position + new Vector3(0, 0.71f);
        Engine.Run(0.1f);
        Assert.True(toni.canJump);
        Game.Do("press J", "wait 0.5");
        Assert.True(toni.jumpOn && toni.transform.position.y > 8);
        Assert.InRange(toni.hoeheBeiAbsprung, 5.6f, 5.75f);
        Engine.Run(1);

        // bonusTyp 2 adds 2 points and shows them in aktuelleEBene; bonusTyp 0 starts a jump with
        // the collider off and jumpTime 2, so jumpOn is over after 2.1 s.
        var bonus = platforms.GetChild(3).GetChild(1).GetComponent<Bonus>();
        bonus.bonusTyp = 2;
        toni.transform.position = bonus.transform.position;
        Engine.Step();
        Assert.Equal(2, GameDes.punkteImGame);
        Assert.Equal("2", toni.aktuelleEBene.text);
        bonus = platforms.GetChild(4).GetChild(1).GetComponent<Bonus>();
        bonus.bonusTyp = 0;
        toni.transform.position = bonus.transform.position;
        Engine.Step();
        Assert.True(toni.jumpOn && !collider.enabled);
        Assert.Equal(2, toni.jumpTime);
        Engine.Run(2.1f);
        Assert.False(toni.jumpOn);

        var old = platforms.GetChild(0).gameObject;
        // With a takeoff height of 20 and plattFormVerlassenOn set, the test expects Toni back
        // near y -2.8, the hit frame nearly opaque, the first platform destroyed and 200 platforms
        // in the container.
        toni.hoeheBeiAbsprung = 20;
        toni.plattFormVerlassenOn = true;
        toni.transform.position = new Vector3(3, 8.9f);
        Engine.Run(0.1f);
        Assert.Equal(-2.8f, toni.transform.position.y, 1);
        Assert.True(GameObject.Find("GotHitFrame").GetComponent<Image>().color.a > 0.9f);
        Assert.False(old);
        Assert.Equal(200, platforms.childCount);
    }

    [Fact]
    public void ThePrototypeToniWalksTurnsAtSixAndOnRJumpsAndTheBallMoves()
    {
        Game.Begin(TeesyTonesStart.Prototyp);
        var manager = Game.Get<GameManager>("GameManager");
        var toni = manager.toniTones.transform;
        Engine.Run(2.1f);
        // richTung is still false at 2.1 s; R flips it and Toni moves right, yet stays under x 6
        // three seconds later.
        Assert.False(manager.richTung);
        Engine.Run(1);
        Assert.True(toni.position.x < 3.1f);
        Game.Do("press R");
        float x = toni.position.x;
        Engine.Run(0.5f);
        Assert.True(manager.richTung && toni.position.x > x);
        Engine.Run(3);
        Assert.True(toni.position.x < 6);

        Game.Do("press J");
        // fallTrue turns on with Toni between y -1.2 and -1.0 and off again between -2.8 and -2.7.
        Game.RunUntil(() => manager.fallTrue, 1);
        Assert.InRange(toni.position.y, -1.2f, -1.0f);
        Game.RunUntil(() => !manager.fallTrue, 1);
        Assert.InRange(toni.position.y, -2.8f, -2.7f);

        Game.Do("click GameManager neuerBallerstellen");
        var ball = GameObject.Find("Ball(Clone)").transform;
        // The ball appears at y 6.66; one second of LeftArrow carries it past x -1.9 and three of
        // RightArrow past x 3.
        Assert.Equal(6.66f, ball.position.y, 2);
        Game.Do("hold LeftArrow", "wait 1", "release LeftArrow");
        Assert.True(ball.position.x < -1.9f);
        Game.Do("hold RightArrow", "wait 3");
        Assert.True(ball.position.x > 3);
    }

    [Fact]
    public void HandlingLogsWhileItsButtonIsHeld()
    {
        Game.Begin("02 StartScreen");
        string held = Game.Output(() => Game.Do("click JumpButton OnPointerDown", "wait 0.1"));
        string released = Game.Output(() => Game.Do("click JumpButton OnPointerUp", "wait 0.1"));
        // Holding for 0.1 s yields exactly six log lines, and none follow the release.
        Assert.Equal(6, Regex.Matches(held, "Hier passiert was").Count);
        Assert.DoesNotContain("Hier passiert was", released);
    }
}
