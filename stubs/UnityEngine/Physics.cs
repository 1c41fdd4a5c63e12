// Stand-in for the Unity engine, not Unity: plain axis-aligned 2D physics (bodies, colliders, contacts,
// push-out, one-way platforms, raycasts) and a 3D body that only moves by its velocity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
    }

    public struct Bounds
    {
        public Vector3 center, extents;
        public Bounds(Vector3 center, Vector3 extents) { this.center = center; this.extents = extents; }
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
    }

    public abstract class Collider2D : Behaviour
    {
        static int count;
        internal readonly int id = ++count;
        public bool isTrigger;
        public Vector2 offset;
        internal abstract Vector2 Extents { get; }
        /// <summary>
        /// The offset is added unrotated and unscaled, and the box never turns. In Unity a
        /// collider's offset, size and bounds follow the transform's rotation and scale.
        /// </summary>
        public Bounds bounds => new(transform.position + (Vector3)offset, Extents);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new(1, 1);
        internal override Vector2 Extents => size / 2;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 Extents => new(radius, radius);
    }

    // Makes a still collider one-way: only a body falling onto its top is stopped.
    public class PlatformEffector2D : Behaviour { }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public Collider2D collider { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public float distance { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new(0, -9.81f);
        public static bool queriesStartInColliders = true;
        static readonly HashSet<(Collider2D, Collider2D)> ignored = new();
        static HashSet<(Collider2D, Collider2D)> contacts = new();

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) => ignored.Add(Pair(collider1, collider2));

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity)
        {
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
            Vector2 d = direction / length;
            var hit = new RaycastHit2D();
            foreach (var c in Live())
            {
                Bounds b = c.bounds;
                // Trigger colliders are always skipped here. Unity's raycasts hit triggers while
                // Physics2D.queriesHitTriggers is true, which is its default.
                if (c.isTrigger || !queriesStartInColliders && Inside(origin.x, b.min.x, b.max.x) && Inside(origin.y, b.min.y, b.max.y)) continue;
                float t0 = 0, t1 = distance;
                if (Slab(origin.x, d.x, b.min.x, b.max.x, ref t0, ref t1) && Slab(origin.y, d.y, b.min.y, b.max.y, ref t0, ref t1)
                    && (hit.collider == null || t0 < hit.distance))
                    hit = new RaycastHit2D { collider = c, distance = t0 };
            }
            return hit;
        }

        static bool Inside(float v, float min, float max) => v >= min && v <= max;

        static bool Slab(float o, float d, float min, float max, ref float t0, ref float t1)
        {
            if (Math.Abs(d) < 1e-9f) return Inside(o, min, max);
            float a = (min - o) / d, b = (max - o) / d;
            t0 = Math.Max(t0, Math.Min(a, b));
            t1 = Math.Min(t1, Math.Max(a, b));
            return t0 <= t1;
        }

        static (Collider2D, Collider2D) Pair(Collider2D a, Collider2D b) => a.id < b.id ? (a, b) : (b, a);
        static List<Collider2D> Live() => Engine.colliders.Where(c => c.enabled && c.go.activeInHierarchy).ToList();

        static Rigidbody2D BodyOf(Collider2D c)
        {
            for (var t = c.transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D b) return b;
            return null;
        }

        static bool Overlap(Bounds a, Bounds b, out float dx, out float dy)
        {
            dx = Math.Min(a.max.x, b.max.x) - Math.Max(a.min.x, b.min.x);
            dy = Math.Min(a.max.y, b.max.y) - Math.Max(a.min.y, b.min.y);
            return dx > 0 && dy > 0;
        }

        internal static void Reset()
        {
            ignored.Clear();
            contacts.Clear();
            queriesStartInColliders = true;
        }

        internal static void Step()
        {
            float dt = Time.deltaTime;
            foreach (var b in Engine.bodies.Where(b => b.go.activeInHierarchy))
            {
                b.velocity += gravity * b.gravityScale * dt;
                b.transform.position += (Vector3)(b.velocity * dt);
            }
            // 3D bodies here only move by their velocity and never fall, whatever useGravity says.
            // Unity applies Physics.gravity while useGravity is true, which is its default.
            foreach (var b in Engine.bodies3d.Where(b => b.go.activeInHierarchy)) b.transform.position += b.velocity * dt;

            var live = Live();
            var body = live.ToDictionary(c => c, BodyOf);
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var a in live.Where(c => body[c] != null))
                foreach (var b in live)
                    if (b != a && body[b] != body[a] && (body[b] == null || a.id < b.id) && !ignored.Contains(Pair(a, b))
                        && Overlap(a.bounds, b.bounds, out _, out _))
                        now.Add(Pair(a, b));

            var still = live.Where(c => !c.isTrigger && body[c] == null).ToList();
            foreach (var a in live.Where(c => !c.isTrigger && body[c] != null))
                foreach (var s in still)
                    if (!ignored.Contains(Pair(a, s)) && Overlap(a.bounds, s.bounds, out float dx, out float dy))
                        PushOut(body[a], a.bounds, s, dx, dy, dt);

            foreach (var p in now) Report(p, contacts.Contains(p) ? "Stay" : "Enter");
            foreach (var p in contacts) if (!now.Contains(p) && p.Item1 && p.Item2) Report(p, "Exit");
            contacts = now;
        }

        static void PushOut(Rigidbody2D b, Bounds a, Collider2D s, float dx, float dy, float dt)
        {
            Bounds sb = s.bounds;
            Vector3 pos = b.transform.position;
            // Here the effector alone makes the collider one-way; Unity also needs usedByEffector
            // set on that collider.
            if (s.GetComponent<PlatformEffector2D>() != null)
            {
                if (b.velocity.y > 0 || a.min.y - b.velocity.y * dt < sb.max.y - 0.01f) return;
                pos.y += sb.max.y - a.min.y;
                b.velocity.y = 0;
            }
            else if (dx < dy)
            {
                pos.x += a.center.x < sb.center.x ? -dx : dx;
                b.velocity.x = 0;
            }
            else
            {
                pos.y += a.center.y < sb.center.y ? -dy : dy;
                b.velocity.y = 0;
            }
            b.transform.position = pos;
        }

        static void Report((Collider2D a, Collider2D b) p, string kind)
        {
            bool trigger = p.a.isTrigger || p.b.isTrigger;
            Tell(p.a, p.b, kind, trigger);
            Tell(p.b, p.a, kind, trigger);
        }

        static void Tell(Collider2D self, Collider2D other, string kind, bool trigger)
        {
            object arg = trigger ? other : new Collision2D { gameObject = other.gameObject, collider = other };
            string message = (trigger ? "OnTrigger" : "OnCollision") + kind + "2D";
            Engine.Send(self.gameObject, message, arg);
            var b = BodyOf(self);
            if (b != null && b.go != self.go) Engine.Send(b.go, message, arg);
        }
    }
}
