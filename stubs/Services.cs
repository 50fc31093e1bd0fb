// Stand-in for the Unity engine (UnityEngine): sound, animation, GUI, colliders, PlayerPrefs and
// Application, with only the members the game's scripts use. Nothing plays, draws or renders: each
// records what it was asked, for the host example to print. Not Unity's code.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AnimationClip : Object { }

    public class Texture : Object { }

    public class GUISkin : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>The clip that Play or PlayOneShot last started.</summary>
        public AudioClip lastClip { get; private set; }

        public void Play() { isPlaying = true; lastClip = clip; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { lastClip = clip; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animation : Behaviour
    {
        /// <summary>The animation playing, null once stopped.</summary>
        public string playing { get; private set; }

        public bool Play(string animation) { playing = animation; return true; }
        public void Stop() { playing = null; }
    }

    /// <summary>A box of that size around the object's position, for triggers.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && System.Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }

    /// <summary>The screen, in the pixels that GUI, GUITexture and the mouse share (y downward).</summary>
    public static class Screen
    {
        public const int width = 1280, height = 720;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    /// <summary>Its screen rect is the transform's position (0..1 of the screen) plus pixelInset.</summary>
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        public Rect screenRect => new Rect(transform.position.x * Screen.width + pixelInset.x,
            transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

        public bool HitTest(Vector3 screenPosition) => screenRect.Contains(screenPosition);
    }

    public static class GUI
    {
        public static GUISkin skin;
        /// <summary>The buttons drawn in the last frame: the drawing script's name and the rect.</summary>
        public static readonly List<(string owner, Rect rect)> drawn = new List<(string, Rect)>();

        internal static (MonoBehaviour, Rect)? pressed;

        /// <summary>True on the frame the mouse is released inside the rect, if this button had the press too.</summary>
        public static bool Button(Rect position, Texture image)
        {
            drawn.Add((Engine.current?.GetType().Name, position));
            if (!position.Contains(Input.mousePosition)) return false;
            if (Input.mousePressed) pressed = (Engine.current, position);
            return Input.mouseReleased && Equals(pressed, (Engine.current, position));
        }
    }

    /// <summary>Kept in memory, and in a key=value text file once the host names one.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        private static string file;

        /// <summary>Host call: reads the file (if there) and saves every change to it.</summary>
        public static void Open(string path)
        {
            file = path;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] pair = line.Split('=', 2);
                if (pair.Length == 2 && int.TryParse(pair[1], out int value)) values[pair[0]] = value;
            }
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

        internal static void Clear() { values.Clear(); }
    }

    /// <summary>Records the level loaded, the pages opened and the quit, for the host to show.</summary>
    public static class Application
    {
        public static string loadedLevelName;
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested;

        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void OpenURL(string url) { openedURLs.Add(url); }
        public static void Quit() { quitRequested = true; }

        internal static void Clear()
        {
            loadedLevelName = null;
            openedURLs.Clear();
            quitRequested = false;
        }
    }
}
