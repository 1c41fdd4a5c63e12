/*
 * Plays scenes frame by frame through the Game and Engine helpers and checks scores, spawner
 * timing, score digits and the saved remix unlock. Each test starts with Game.Begin, fetches
 * components by object name, then moves objects by hand and advances time with Engine.Step or
 * Engine.Run before asserting. The static GameDes.punkteImGame is set directly to reach low and
 * high totals.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level4Tests
{
    [Fact]
    public void CoinsPayHurdlesAndArchesCostUnlessHeDucksObstaclesComeAndTheWorldSlows()
    {
        Game.Begin("06 Lvl4 Wueste", points: 100);
        var toni = Game.Get<SandSurferToni>("Toni");
        var body = toni.GetComponent<Rigidbody2D>();
        var spawner = Game.Get<Spawner>("Spawner");
        var manager = Game.Get<GMLVL5>("GameManager");
        Engine.Step();
        // Arches are placed at Feet, 0.4 units below Toni's position, while the camel is placed at
        // his centre.
        Vector3 Feet() => toni.transform.position + new Vector3(0, -0.4f);

        var coin = GameObject.Find("Muenze9");
        coin.transform.position = toni.transform.position;
        Engine.Step();
        // Starting from 100, the coin adds 50 and is destroyed on pickup.
        Assert.Equal(150, GameDes.punkteImGame);
        Assert.False(coin);
        Game.At(spawner.Kamel, toni.transform.position);
        Engine.Step();
        // Each hit from a camel or an arch costs 25 here: 150 to 125, then 125 to 100.
        Assert.Equal(125, GameDes.punkteImGame);
        Assert.True(toni.gotHitObj.activeSelf && toni.loseAnim.activeSelf);
        Game.At(spawner.Felsbogen, Feet());
        Engine.Step();
        Assert.Equal(100, GameDes.punkteImGame);
        // With Return held while the arch touches him, the score stays at 100.
        Game.Do("hold Return");
        Game.At(spawner.Felsbogen, Feet());
        Engine.Run(0.2f);
        Game.Do("release Return");
        Assert.Equal(100, GameDes.punkteImGame);
        // From 10 an arch would give -15, but the expected score is 0.
        GameDes.punkteImGame = 10;
        Game.At(spawner.Felsbogen, Feet());
        Engine.Run(0.04f);
        Assert.Equal(0, GameDes.punkteImGame);

        Game.JumpsOnceFromTheGround(body);
        Assert.False(toni.jumpOn);
        Game.RunUntil(() => toni.jumpOn && toni.bodenKontakt, 2);
        Assert.True(toni.jumpOn && toni.bodenKontakt);

        Game.RunUntil(() => spawner.spawnNr == 1, 3);
        // The first spawn comes at about 3.02 s and the next 2.5 s later: still one at 5.48 s, two
        // by 5.52 s.
        Assert.Equal(3.02f, Time.time, 2);
        Engine.Run(2.46f);
        Assert.Equal(1, spawner.spawnNr);
        Engine.Run(0.04f);
        Assert.Equal(2, spawner.spawnNr);

        // The final score text stays empty until about 20 s and then counts upward over the
        // following seconds.
        Engine.Run(19.9f - Time.time);
        Assert.Equal("", manager.punkteFinal.text);
        GameDes.punkteImGame = 1000;
        Engine.Run(1);
        float counted = float.Parse(manager.punkteFinal.text);
        Engine.Run(2);
        Assert.True(counted > 0 && float.Parse(manager.punkteFinal.text) > counted);

        // At 2.5 s spacing, 3.02 + 18 × 2.5 = 48.02, the time of the nineteenth spawn, by which
        // the finish object exists.
        Engine.Run(48.02f - Time.time);
        Assert.Equal(19, spawner.spawnNr);
        Assert.NotNull(GameObject.Find("Zieleinfahrt(Clone)"));
        Engine.Run(50.4f - Time.time);
        // levelSpeed holds 25 up to 50.4 s and drops within the next 0.2 s.
        Assert.Equal(25, GMLVL5.levelSpeed);
        Engine.Run(0.2f);
        Assert.True(GMLVL5.levelSpeed < 25);
    }

    [Fact]
    public void TheScoreShowsTheDigitsOfThePoints()
    {
        Game.Begin("05 Lvl3 SkyDive");
        var display = Game.Get<punkteCon>("Punkte");
        foreach (string digits in new[] { "0", "7", "42", "305", "1234" })
        {
            GameDes.punkteImGame = int.Parse(digits);
            Engine.Step();
            var shown = display.stellen.Where(s => s.gameObject.activeSelf).ToArray();
            // d - '0' turns each digit character into an index of zahl, so 305 expects zahl[3],
            // zahl[0] and zahl[5] on the active digit images.
            Assert.Equal(digits.Select(d => display.zahl[d - '0']), shown.Select(s => s.sprite));
            Assert.All(shown, s => Assert.Same(display.Container, s.transform.parent));
        }
    }

    [Fact]
    public void TheRemixUnlocksAtAThousandPointsAndTheStartScreenShowsIt()
    {
        Game.Begin("06 Lvl4 Wueste", points: 999);
        var camera = Game.Get<CameraPos>("Main Camera");
        Game.Do("click Main Camera DeaktiviereSteuerung");
        Assert.False(camera.Steuerung.activeSelf);
        // At 999 points turning off the controls leaves the remix locked; calling again at 1000
        // unlocks it.
        Assert.Equal(0, PlayerPrefsManagment.GetRemixStat());
        GameDes.punkteImGame = 1000;
        camera.DeaktiviereSteuerung();
        Assert.Equal(1, PlayerPrefsManagment.GetRemixStat());
        Game.Do("click Main Camera SpieleApplausAb");
        var music = GameObject.Find("GameDesign").GetComponent<AudioSource>();
        Assert.True(music.isPlaying && music.clip.name == "Applaus");

        foreach (int points in new[] { 999, 1000 })
        {
            Game.Begin("07 Info", points);
            Engine.Step();
            // Integer division makes 999 expect 0 and 1000 expect 1.
            Assert.Equal(points / 1000, PlayerPrefsManagment.GetRemixStat());
        }

        foreach (bool unlocked in new[] { false, true })
        {
            Game.Begin("02 StartScreen", remixUnlocked: unlocked);
            Engine.Step();
            var button = Game.Get<RemixBtn>("RemixButton");
            Assert.Equal(unlocked, button.rmxBtn.sprite == button.RMXplayICN);
        }
    }
}
