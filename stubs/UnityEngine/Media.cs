// Stand-in for the Unity engine: sprites, sound, text, input, logging, saved settings and waits.
// Nothing is drawn or heard: each part only keeps what the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        public string state;

        public void Play(string stateName) { state = stateName; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only sets isPlaying, which is never cleared here, whereas in Unity isPlaying turns false
        /// once a clip that does not loop has finished.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class Camera : Behaviour { }

    public enum TextAlignment { Left, Center, Right }

    public class TextMesh : Component
    {
        public string text = "";
        public TextAlignment alignment;
        public int fontSize;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public TextAlignment alignment;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.Error.WriteLine(message);
    }

    public static class Input
    {
        internal static float horizontal;
        internal static readonly HashSet<string> pressed = new HashSet<string>();

        public static float GetAxisRaw(string axis) => axis == "Horizontal" ? horizontal : 0f;
        public static bool GetButtonDown(string button) => pressed.Contains(button);
        public static bool GetKeyDown(string key) => pressed.Contains(key);
    }

    /// <summary>Kept in memory only.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
