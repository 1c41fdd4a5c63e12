/*
 * Walks the game's scene flow with xUnit. Each test resets the game through Game.Begin, sends
 * clicks, key presses and waits as text commands, and advances simulated time. It then asserts on
 * the active scene name and on fields of the scene objects. Scene changes are bracketed between
 * two moments, so a change that comes too early or too late fails.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameFlowTests
{
    [Fact]
    public void TheIntroGoesFromAlbumOnTourToTheStartScreen()
    {
        Game.Begin("00 Album");
        var design = GameObject.Find("GameDesign");
        // With the next checks this brackets both changes: Tour begins between 4.7 and 4.9 seconds
        // after the start, and the start screen between 9.8 and 10.0.
        Engine.Run(4.7f);
        Assert.Equal("00 Album", Game.Scene);
        Assert.InRange(Game.Get<Album>("Album").loadImg.fillAmount, 0.97f, 0.99f);
        Engine.Run(0.2f);
        Assert.Equal("01 Tour", Game.Scene);
        Engine.Run(4.9f);
        Assert.Equal("01 Tour", Game.Scene);
        Engine.Run(0.2f);
        Assert.Equal("02 StartScreen", Game.Scene);
        // The same GameDesign instance, not a fresh one, must still be found after two scene
        // loads.
        Assert.Same(design, GameObject.Find("GameDesign"));

        Game.Begin("09 Logos");
        Game.Do("click Logos StartGame");
        Assert.Equal("02 StartScreen", Game.Scene);
    }

    // The click starts the first level with its track; each next one loads when the music reaches its mark.
    static void PlaysInOrder(string click, string first, bool remix, params (float time, string scene)[] order)
    {
        var des = Game.Get<GameDes>("GameDesign");
        var music = des.GetComponent<AudioSource>();
        Game.Do(click);
        Assert.Equal(first, Game.Scene);
        // The clip and playing state are checked only after one frame has run past the click.
        Engine.Step();
        Assert.Same(remix ? des.remixTrack : des.originalTrack, music.clip);
        Assert.True(music.isPlaying);
        foreach (var (time, scene) in order)
        {
            // For the mark 42.691, time runs until myGameTime reaches 42.641, and the old scene
            // must still be active; 0.1 seconds later the new one must be. If the mark is not
            // reached within 80 seconds, RunUntil just stops and these asserts decide.
            Game.RunUntil(() => des.myGameTime >= time - 0.05f, 80);
            Assert.NotEqual(scene, Game.Scene);
            Engine.Run(0.1f);
            Assert.Equal(scene, Game.Scene);
        }
    }

    [Fact]
    public void PlayStartsThePreloadedLevelOneWithTheTrackAndTheLevelsFollowTheMusic()
    {
        Game.Begin("00 Album");
        Engine.Run(10);
        PlaysInOrder("click Buttons NormalerPlay", "03 Lvl1 Schulhof", false,
            (42.691f, "04 Lvl2 Mofa"), (106.691f, "05 Lvl3 SkyDive"), (170.691f, "06 Lvl4 Wueste"));
    }

    [Fact]
    public void RemixIsRefusedWhileLockedAndOnceUnlockedRunsItsOwnOrder()
    {
        Game.Begin("02 StartScreen");
        Assert.Contains("Remix nicht erlaubt", Game.Output(() => Game.Do("click Buttons RemixModus", "wait 1")));
        Assert.Equal("02 StartScreen", Game.Scene);
        Assert.False(GameDes.remixOn);

        // Once unlocked, the remix starts at level 2, then plays levels 3, 1 and 4, and remixOn is
        // false again at the end.
        PlayerPrefsManagment.SetRemixStat(1);
        PlaysInOrder("click Buttons RemixModus", "04 Lvl2 Mofa", true,
            (75f, "05 Lvl3 SkyDive"), (131f, "03 Lvl1 Schulhof"), (160.691f, "06 Lvl4 Wueste"));
        Assert.False(GameDes.remixOn);
    }

    [Fact]
    public void TheStartScreenShowsTheTutorialTheLoadingBarAndItsButtons()
    {
        Game.Begin("02 StartScreen");
        var tutorial = Game.Get<Tutorial>("Tutorial");
        // Four clicks show the four pages in order; the fifth hides the board and puts tafelNr
        // back to 0.
        for (int page = 0; page < 4; page++)
        {
            Game.Do("click Tutorial StarteTut");
            Assert.True(tutorial.tutImg.activeSelf);
            Assert.Same(tutorial.sprites[page], tutorial.imageScr.sprite);
        }
        Game.Do("click Tutorial StarteTut");
        Assert.False(tutorial.tutImg.activeSelf);
        Assert.Equal(0, tutorial.tafelNr);
        tutorial.gameObject.SetActive(false);
        Game.Do("click GameDesign TimTutorial_starten");
        Assert.True(tutorial.gameObject.activeSelf);

        var loading = Game.Get<BigGameManager>("Laden");
        Engine.Run(3.8f);
        // No trigger has fired at 3.8 seconds. At 4.0 the bar is full to two decimals, levelOn has
        // fired exactly once and the loading text is fully transparent.
        Assert.Empty(loading.levelStart.triggers);
        Engine.Run(0.2f);
        Assert.Equal(1, loading.fillamountIMg.fillAmount, 2);
        Assert.Equal(new[] { "levelOn" }, loading.levelStart.triggers);
        Assert.Equal(0, loading.loadText.color.a);

        Assert.DoesNotContain("Error", Game.Output(() => Game.Do("click Buttons BeginneDasSpiel")));
        Assert.Equal("03 Lvl1 Schulhof", Game.Scene);
        Game.Begin("06 Lvl4 Wueste");
        Game.Do("click Buttons ReplayButton");
        Assert.Equal("02 StartScreen", Game.Scene);
        Assert.False(GameObject.Find("GameDesign").GetComponent<AudioSource>().isPlaying);
        Game.Do("click Buttons StarteSpiel");
        Assert.Equal("07 Info", Game.Scene);
    }

    [Fact]
    public void TheEndScreensTakeAScreenshotAndStartOver()
    {
        // Deleting first means the existence check below proves the screenshot was written by this
        // run.
        File.Delete("teesyTones.png");
        Game.Begin("07 Info");
        Game.Do("click Info LadeSzene");
        Assert.Equal("08 Gewinnspiel", Game.Scene);
        Game.Do("click Gewinnspiel ScreenShotmachen");
        Assert.True(File.Exists("teesyTones.png"));
        Game.Do("click Gewinnspiel SpielNeuStarten");
        Assert.Equal("09 Logos", Game.Scene);
        Game.Do("click Logos StartGame");
        Assert.Equal("02 StartScreen", Game.Scene);
    }
}
