// Stand-in for the Unity engine, not Unity: time, input, logging, random numbers, PlayerPrefs, sound,
// sprites, renderers, the animator (it only records), screenshots and the placeholder namespaces.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds in this stub, unlike Unity, where deltaTime is the measured length
        /// of each frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => (float)(Engine.frame * 0.02);
    }

    public enum KeyCode
    {
        None, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new(), down = new(), up = new();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetButton(string buttonName) => GetKey(Button(buttonName));
        public static bool GetButtonDown(string buttonName) => GetKeyDown(Button(buttonName));

        static KeyCode Button(string name) => name switch
        {
            "Jump" => KeyCode.Space,
            "Submit" => KeyCode.Return,
            _ => throw new ArgumentException("Input Button " + name + " is not setup."),
        };

        internal static void Press(KeyCode key) { held.Add(key); down.Add(key); }
        internal static void Release(KeyCode key) { held.Remove(key); up.Add(key); }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Random
    {
        static System.Random rng = new();

        public static void InitState(int seed) => rng = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) =>
            maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)(rng.Next() / (double)(int.MaxValue - 1)) * (maxInclusive - minInclusive);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary, so nothing is kept between runs, unlike Unity,
        /// which saves PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new();

        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class ScreenCapture
    {
        // A blank 1x1 PNG: there is no screen.
        public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC"));
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        /// <summary>
        /// The stub drops min and max, unlike Unity, whose RangeAttribute keeps them in fields.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    // Blank placeholders for art and sound, made by the starts with a name.
    public class Sprite : Object { public Sprite(string name) => this.name = name; }
    public class AudioClip : Object { public AudioClip(string name) => this.name = name; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No sound is made, and isPlaying stays true until Stop is called, unlike Unity, where it
        /// turns false once the clip ends.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;
        public Material material => mat ??= new Material { name = go.name };
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> bools = new();
        public readonly List<string> triggers = new();
        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AsyncOperation
    {
        internal string scene;
        internal bool done;
        bool allow = true;

        public float progress => done ? 1f : 0.9f;

        public bool allowSceneActivation
        {
            get => allow;
            set
            {
                allow = value;
                Engine.Request(allow && !done ? scene : null, this);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // An unknown scene name is silently ignored here, unlike Unity, which logs an error.
            if (Engine.Known(sceneName)) Engine.Request(sceneName, null);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Engine.Known(sceneName)) return null;
            var op = new AsyncOperation { scene = sceneName };
            op.allowSceneActivation = true;
            return op;
        }

        public static Scene GetActiveScene() => new() { name = Engine.activeScene };
    }
}

// Placeholders: the scripts name these namespaces in a using and call nothing in them.
namespace UnityEngine.Audio { public class AudioMixer : Object { } }
namespace UnityEngine.EventSystems { public class EventSystem : Behaviour { } }
namespace UnityEngine.SocialPlatforms { public enum UserScope { Global, FriendsOnly } }
