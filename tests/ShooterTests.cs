/*
 * Runs the shooter scene to check ship explosions, projectile cleanup and weapon fire timing.
 * Start registers the scene, seeds UnityEngine.Random with 1 so each run sees the same hits,
 * begins the engine and returns the SceneManager that holds the projectile prefabs and the Fire
 * coroutine.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static world: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShooterTests
{
    static SceneManager Start()
    {
        ShooterStart.Register();
        UnityEngine.Random.InitState(1);
        Engine.Begin(ShooterStart.Scene);
        return GameObject.Find("SceneManager").GetComponent<SceneManager>();
    }

    [Fact]
    public void ShipsAreHitAndOneExplodesAtItsEighthHitThenComesBack()
    {
        Start();
        var ships = Enumerable.Range(1, 4).Select(i => GameObject.Find("Ship" + i).GetComponent<Ship>()).ToArray();
        var hits = new int[4];
        Ship gone = null;
        // Runs at most 1500 frames, stopping once a ship sits at exactly y 111; each ship's
        // highest hit_count is kept because the count resets on explosion.
        for (int f = 0; f < 1500 && gone == null; f++)
        {
            Engine.Step();
            gone = ships.FirstOrDefault(s => s.transform.position.y == 111);
            for (int i = 0; i < 4; i++) hits[i] = System.Math.Max(hits[i], ships[i].hit_count);
        }
        Assert.NotNull(gone);
        // A peak of 7 followed by 0 means the eighth hit destroys the ship; it stays at y 111
        // through 2.9 s and is back at y 3 by 3 s.
        Assert.Equal(7, hits[System.Array.IndexOf(ships, gone)]);
        Assert.Equal(0, gone.hit_count);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        Engine.Run(2.9f);
        Assert.Equal(111, gone.transform.position.y);
        Engine.Run(0.1f);
        Assert.Equal(3, gone.transform.position.y);
    }

    [Fact]
    public void AProjectileStopsWithOrWithoutItsHitEffectAndTrail()
    {
        var manager = Start();
        var laser = Object.Instantiate(manager.laser_0).GetComponent<projectil>();
        var bare = Object.Instantiate(manager.missile).GetComponent<projectil>();
        // With its trail cleared, the missile tests Stop without one; the laser's trail is
        // detached to the scene root beside a spawned hit effect and is gone 1.25 s later.
        bare.trail = null;
        laser.Stop();
        bare.Stop();
        Engine.Step();
        Assert.False(laser.gameObject);
        Assert.False(bare.gameObject);
        var trail = GameObject.Find("Laser0Trail");
        Assert.Null(trail.transform.parent);
        Assert.NotNull(GameObject.Find("Laser0Hit(Clone)"));
        Engine.Run(1.25f);
        Assert.False(trail);
    }

    [Fact]
    public void TheWeaponsDelayShrinksAndStartsOver()
    {
        var manager = Start();
        var fire = manager.Fire(manager.laser_1, manager.muzzle_1, 0, 0);
        var delays = new List<float>();
        // The coroutine is stepped by hand, reading each WaitForSeconds delay, at most 12 times.
        for (int i = 0; i < 12 && fire.MoveNext(); i++) delays.Add(((WaitForSeconds)fire.Current).seconds);
        Assert.Equal(0.5f, delays[0]);
        Assert.Equal(0.5f, delays[1]);
        // Searching from index 2 skips the first two 0.5 s delays; up to the restart each delay is
        // shorter than the one before but never under 0.05.
        int restart = delays.FindIndex(2, d => d == 0.5f);
        Assert.True(restart > 3);
        for (int i = 2; i < restart; i++) Assert.True(delays[i] < delays[i - 1] && delays[i] >= 0.05f);
    }
}
