// The shooter's start on the stand-in engine (stubs/UnityEngine): it builds the scene that Unity's
// scene file held (missing art is left out) and hands over to the typed-command console.
using UnityEngine;

public static class ShooterStart
{
    public const string Scene = "Shooter";

    public static void Main(string[] args)
    {
        // Registration has to come first: Play starts with Begin, which builds a scene only when a
        // builder is registered under its name, and otherwise only logs that the scene is not in
        // the build settings.
        Register();
        // A first command-line argument, when given, names the scene to start in place of Shooter.
        Engine.Play(args, Scene);
    }

    public static void Register() => Engine.Register(Scene, Build);

    static void Build()
    {
        // A 12 by 1 box centred at (3.2, 6.5) spans x from -2.8 to 9.2 and y from 6 to 7, so it
        // lies across all four lanes, above the ships at y 3.
        var edge = new GameObject("TopEdge") { tag = "hit" };
        edge.transform.position = new Vector3(3.2f, 6.5f);
        edge.AddComponent<BoxCollider2D>().size = new Vector2(12, 1);

        var manager = new GameObject("SceneManager").AddComponent<SceneManager>();
        // The three lasers get a hit-effect template and the missile gets none, so the missile's
        // hit_fx stays unset.
        manager.laser_0 = Weapon("Laser0", true);
        manager.laser_1 = Weapon("Laser1", true);
        manager.laser_2 = Weapon("Laser2", true);
        manager.missile = Weapon("Missile", false);
        manager.muzzle_1 = Engine.Prefab(new GameObject("Muzzle1"));
        manager.muzzle_2 = Engine.Prefab(new GameObject("Muzzle2"));

        // One ship above each weapon's lane (SceneManager.Start), numbered from the left.
        float[] lanes = { 0.11f, 2.18f, 4.25f, 6.28f };
        for (int i = 0; i < lanes.Length; i++)
        {
            var ship = new GameObject("Ship" + (i + 1)) { tag = "ship" };
            ship.transform.position = new Vector3(lanes[i], 3);
            // The lanes are 2.07, 2.07 and 2.03 apart, so these 1.9-wide boxes leave gaps of 0.17,
            // 0.17 and 0.13 between neighbouring ships.
            ship.AddComponent<BoxCollider2D>().size = new Vector2(1.9f, 1);
            // Each ship gets an Explosion template of its own rather than a shared one.
            ship.AddComponent<Ship>().explosion = Engine.Prefab(new GameObject("Explosion"));
        }
    }

    static GameObject Weapon(string name, bool hitEffect)
    {
        var shot = new GameObject(name) { tag = "ammo" };
        var p = shot.AddComponent<projectil>();
        p.rb = shot.AddComponent<Rigidbody2D>();
        // A gravity scale of 0 keeps the shot from falling.
        p.rb.gravityScale = 0;
        var collider = shot.AddComponent<BoxCollider2D>();
        collider.isTrigger = true;
        collider.size = new Vector2(0.2f, 0.6f);
        p.trail = new GameObject(name + "Trail");
        // The trail is parented before the Prefab call, because Prefab only takes out of the scene
        // the children attached at that moment.
        p.trail.transform.SetParent(shot.transform);
        if (hitEffect) p.hit_fx = Engine.Prefab(new GameObject(name + "Hit"));
        return Engine.Prefab(shot);
    }
}
