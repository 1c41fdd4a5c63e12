using System;
using System.IO;
using UnityEngine;

// Starts a scene of Teesy Tones as its start does, from a known state.
static class Game
{
    public static void Begin(string scene, int points = 0, bool remixUnlocked = false)
    {
        TeesyTonesStart.Register();
        // A fixed seed makes Random.Range results, such as the platform lanes, repeat between
        // runs.
        UnityEngine.Random.InitState(7);
        // Static fields outlive scene loads, so each start sets them again.
        GameDes.remixOn = false;
        GameDes.punkteImGame = points;
        GameManager2.leftOn = false;
        PlayerPrefsManagment.SetRemixStat(remixUnlocked ? 1 : 0);
        Engine.Begin(scene);
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    public static GameObject At(GameObject prefab, Vector3 position) => UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);

    // Space lifts him, and a second press while he rises does not lift him again.
    public static void JumpsOnceFromTheGround(Rigidbody2D body)
    {
        Do("press Space");
        float rising = body.velocity.y;
        Xunit.Assert.True(rising > 8);
        Do("press Space");
        Xunit.Assert.True(body.velocity.y < rising);
    }

    public static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    public static void Do(params string[] commands)
    {
        foreach (var c in commands) Engine.Command(c);
    }

    // Runs frames until the condition holds, at most the given seconds.
    public static void RunUntil(Func<bool> done, float seconds)
    {
        // The frame cap is seconds / deltaTime, for example 4000 frames for 80 s at 0.02.
        for (int n = (int)(seconds / Time.deltaTime); n > 0 && !done(); n--) Engine.Step();
    }

    public static string Output(Action run)
    {
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        // The console is restored even when run throws.
        try { run(); }
        finally { Console.SetOut(old); }
        return text.ToString();
    }
}
