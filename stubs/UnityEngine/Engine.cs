// Stand-in for the Unity engine, not Unity: the player loop, scenes, Instantiate / Destroy, and the
// typed-command console that the starts hand over to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation { public MonoBehaviour owner; public string method; public double due; public float repeat; }
        class Routine { public MonoBehaviour owner; public IEnumerator it; public int frame; public double until; public bool done; }

        static readonly Dictionary<string, Action> scenes = new();
        internal static readonly List<GameObject> world = new();
        internal static readonly List<MonoBehaviour> behaviours = new();
        internal static readonly List<Collider2D> colliders = new();
        internal static readonly List<Rigidbody2D> bodies = new();
        internal static readonly List<Rigidbody> bodies3d = new();
        static readonly List<(Object obj, double due)> doomed = new();
        static readonly List<Invocation> invokes = new();
        static readonly List<Routine> routines = new();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new();
        internal static int frame;
        internal static bool building;
        internal static string activeScene = "";
        static string pending;
        static AsyncOperation pendingOp;

        // ---- what the starts call ----

        public static void Register(string scene, Action build) => scenes[scene] = build;

        // Takes a built object and its children out of every scene: never updated, found or unloaded.
        public static GameObject Prefab(GameObject root)
        {
            Remove(root);
            return root;
        }

        // Clears everything and loads the scene, as a fresh start of the game does.
        public static void Begin(string scene)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            foreach (var g in world.ToArray()) Kill(g);
            doomed.Clear(); invokes.Clear(); routines.Clear();
            Input.held.Clear(); Input.down.Clear(); Input.up.Clear();
            Physics2D.Reset();
            frame = 0; activeScene = ""; pending = null; pendingOp = null;
            if (Known(scene)) Load(scene);
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--) Step();
        }

        /// <summary>
        /// Each frame calls only Start and Update, then Invoke calls, coroutines and one physics
        /// step. Unity also calls FixedUpdate and LateUpdate, and it steps physics on its fixed
        /// timestep before Update.
        /// </summary>
        public static void Step()
        {
            frame++;
            foreach (var mb in behaviours.ToArray())
                if (!mb.started && mb.awoken && mb.enabled && Active(mb)) { mb.started = true; Call(mb, "Start", null); }
            foreach (var mb in behaviours.ToArray())
                if (mb.started && mb.enabled && Active(mb)) Call(mb, "Update", null);
            RunInvokes();
            RunRoutines();
            Physics2D.Step();
            foreach (var d in doomed.ToArray())
                if (Due(d.due)) { doomed.Remove(d); Kill(d.obj); }
            Input.down.Clear(); Input.up.Clear();
            if (pending != null)
            {
                if (pendingOp != null) pendingOp.done = true;
                string scene = pending;
                pending = null; pendingOp = null;
                Load(scene);
            }
        }

        // ---- the typed-command console ----

        public static void Play(string[] args, string firstScene)
        {
            Begin(args.Length > 0 ? args[0] : firstScene);
            Status();
            string line;
            while ((line = Console.ReadLine()) != null && Command(line)) { }
        }

        public static bool Command(string line)
        {
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return true;
            string arg = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                switch (words[0])
                {
                    case "quit": return false;
                    case "wait": Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
                    case "press": var key = Enum.Parse<KeyCode>(arg); Input.Press(key); Step(); Input.Release(key); Step(); break;
                    case "hold": Input.Press(Enum.Parse<KeyCode>(arg)); Step(); break;
                    case "release": Input.Release(Enum.Parse<KeyCode>(arg)); Step(); break;
                    case "click": Click(arg); break;
                    case "show": Show(arg); break;
                    default: Console.WriteLine("commands: wait S | press KEY | hold KEY | release KEY | click OBJECT METHOD | show OBJECT | quit"); break;
                }
            }
            catch (Exception e) when (e is FormatException or ArgumentException) { Console.WriteLine("Error: " + e.Message); }
            Status();
            return true;
        }

        static void Status() => Console.WriteLine($"t={Time.time:0.00} scene={activeScene}");

        static void Click(string arg)
        {
            int cut = arg.LastIndexOf(' ');
            var target = cut > 0 ? GameObject.Find(arg[..cut]) : null;
            if (target == null) { Console.WriteLine("Error: no active object " + (cut > 0 ? arg[..cut] : arg)); return; }
            target.SendMessage(arg[(cut + 1)..]);
            Step();
        }

        static void Show(string name)
        {
            var g = world.Find(o => o.name == name && o.activeInHierarchy) ?? world.Find(o => o.name == name);
            if (g == null) { Console.WriteLine("Error: no object " + name); return; }
            Console.WriteLine($"{g.name} active={g.activeInHierarchy} position={g.transform.position}");
            foreach (var c in g.components.Where(c => c is not Transform))
            {
                var t = c.GetType();
                const BindingFlags own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
                var values = t.GetFields(own).Select(f => f.Name + "=" + Format(f.GetValue(f.IsStatic ? null : c)))
                    .Concat(t.GetProperties(own).Where(p => p.GetIndexParameters().Length == 0)
                        .Select(p => p.Name + "=" + Format(p.GetValue(c))));
                Console.WriteLine($"  {t.Name}: {string.Join(", ", values)}");
            }
        }

        static string Format(object v) => v switch
        {
            null => "null",
            Object o => o ? o.ToString() : "null",
            string s => s,
            float f => f.ToString("0.###", CultureInfo.InvariantCulture),
            IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]",
            _ => Convert.ToString(v, CultureInfo.InvariantCulture),
        };

        // ---- objects ----

        internal static T Attach<T>(GameObject g, T c) where T : Component
        {
            c.go = g;
            g.components.Add(c);
            if (g.inWorld) Enlist(c);
            return c;
        }

        static void Enlist(Component c)
        {
            if (c is MonoBehaviour mb) behaviours.Add(mb);
            if (c is Collider2D col) colliders.Add(col);
            if (c is Rigidbody2D b) bodies.Add(b);
            if (c is Rigidbody b3) bodies3d.Add(b3);
        }

        static void Remove(GameObject g)
        {
            g.inWorld = false;
            world.Remove(g);
            foreach (var c in g.components)
            {
                behaviours.Remove(c as MonoBehaviour);
                colliders.Remove(c as Collider2D);
                bodies.Remove(c as Rigidbody2D);
                bodies3d.Remove(c as Rigidbody);
            }
            foreach (var child in g.transform.children) Remove(child.gameObject);
        }

        // Destroys a GameObject and its children; the scripts destroy no single component.
        static void Kill(Object o)
        {
            // A component passed to Destroy is dropped here, while Unity removes that component
            // from its object.
            if (o is not GameObject g || !g) return;
            g.transform.Attach(null);
            Remove(g);
            MarkDestroyed(g);
        }

        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            foreach (var c in g.components) c.destroyed = true;
            foreach (var child in g.transform.children) MarkDestroyed(child.gameObject);
        }

        internal static void Destroy(Object o, float t)
        {
            if (o) doomed.Add((o, Time.time + t));
        }

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = Copy(source, null, map);
            copy.name = source.name + "(Clone)";
            copy.transform.localPos = position ?? source.transform.position;
            copy.transform.localRot = rotation ?? source.transform.rotation;
            // Only public, non-readonly instance fields are copied. Unity also copies private
            // fields marked SerializeField, and it leaves out public fields it cannot serialize or
            // that are marked NonSerialized.
            foreach (var (from, to) in map)
                if (from is Component c && c is not Transform)
                    for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                            if (!f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(c), map));
            Wake(copy);
            return (T)map[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = g;
            map[source.transform] = g.transform;
            g.transform.Attach(parent);
            g.transform.localPos = source.transform.localPos;
            g.transform.localRot = source.transform.localRot;
            foreach (var c in source.components.Where(c => c is not Transform))
                map[c] = Attach(g, (Component)Activator.CreateInstance(c.GetType()));
            foreach (var child in source.transform.children) Copy(child.gameObject, g.transform, map);
            return g;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out var copy)) return copy;
            if (value is not Array a) return value;
            var b = (Array)a.Clone();
            for (int i = 0; i < b.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
            return b;
        }

        // Awake for every component of an active object in the scene that has not had it.
        internal static void Wake(GameObject g)
        {
            if (!g.inWorld || !g.activeInHierarchy) return;
            foreach (var mb in g.components.OfType<MonoBehaviour>().ToArray())
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
            foreach (var child in g.transform.children.ToArray()) Wake(child.gameObject);
        }

        static bool Active(MonoBehaviour mb) => mb && mb.go.activeInHierarchy;

        // Game time has reached t, give or take the float steps that summed it.
        static bool Due(double t) => Time.time >= t - 1e-4;

        // ---- messages, Invoke, coroutines ----

        internal static bool Send(GameObject g, string method, object arg)
        {
            bool found = false;
            if (!g) return false;
            foreach (var mb in g.components.OfType<MonoBehaviour>().ToArray())
                found |= Call(mb, method, arg);
            return found;
        }

        static bool Call(MonoBehaviour mb, string method, object arg)
        {
            var key = (mb.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = key.Item1; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method);
                methods[key] = m;
            }
            if (m == null) return false;
            try
            {
                if (m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }) is IEnumerator e) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return true;
        }

        static void Report(Exception e) =>
            Debug.LogError($"{e.GetType().Name}: {e.Message} (at {e.TargetSite?.DeclaringType?.Name}.{e.TargetSite?.Name})");

        internal static void Schedule(MonoBehaviour mb, string method, float time, float repeat) =>
            invokes.Add(new Invocation { owner = mb, method = method, due = Time.time + time, repeat = repeat });

        static void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
            {
                while (i.owner && Due(i.due))
                {
                    Call(i.owner, i.method, null);
                    if (i.repeat <= 0) { invokes.Remove(i); break; }
                    i.due += i.repeat;
                }
                if (!i.owner) invokes.Remove(i);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator it)
        {
            var r = new Routine { owner = mb, it = it };
            Advance(r);
            if (!r.done) routines.Add(r);
            return new Coroutine();
        }

        static void Advance(Routine r)
        {
            try { r.done = !r.it.MoveNext(); }
            catch (Exception e) { Report(e); r.done = true; }
            r.frame = frame;
            // Only WaitForSeconds delays a coroutine here. Any other yielded value, including
            // another coroutine or an IEnumerator, resumes it the next frame, whereas Unity waits
            // for the nested routine to finish.
            r.until = r.done ? 0 : r.it.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        static void RunRoutines()
        {
            foreach (var r in routines.ToArray())
            {
                if (!Active(r.owner)) r.done = true;
                else if (frame > r.frame && Due(r.until)) Advance(r);
            }
            routines.RemoveAll(r => r.done);
        }

        // ---- scenes ----

        internal static bool Known(string scene)
        {
            if (!scenes.ContainsKey(scene))
                Debug.LogError("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
            return scenes.ContainsKey(scene);
        }

        internal static void Request(string scene, AsyncOperation op)
        {
            if (scene != null) { pending = scene; pendingOp = op; }
            else if (pendingOp == op) { pending = null; pendingOp = null; }
        }

        static void Load(string scene)
        {
            foreach (var g in world.ToArray()) if (g.transform.parent == null && !g.kept) Kill(g);
            activeScene = scene;
            building = true;
            try { scenes[scene](); }
            finally { building = false; }
            foreach (var g in world.ToArray()) if (g.transform.parent == null) Wake(g);
        }
    }
}
