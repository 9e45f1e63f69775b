// Stand-in for the Unity engine (not Unity's code): time, scenes, saved prefs, input, screen,
// resources, logging and the plain records kept where Unity would render or touch a device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        internal static double time;
    }

    /// <summary>Waits this much scaled time: timeScale 0 holds it.</summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Loads at the end of the current frame.</summary>
        public static void LoadLevel(int index) => Engine.LoadScene(index);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void Save() { }
        public static void DeleteAll() => ints.Clear();
    }

    public enum KeyCode { Escape, UpArrow, LeftArrow, RightArrow, F, L }
    public enum TouchPhase { Began, Moved, Ended }
    public enum ScreenOrientation { Portrait, LandscapeLeft }
    public enum ForceMode { Impulse }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>This frame's input, as Engine.SetInput gave it.</summary>
    public static class Input
    {
        public static Touch[] touches => Engine.touches;
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Engine.keysUp.Contains(key);
    }

    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
        public static ScreenOrientation orientation { get; internal set; }
    }

    /// <summary>Loads what src/Resources holds at the path (any extension): .mat as a Material, .ttf as a Font.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!loaded.TryGetValue(path, out Object asset))
            {
                string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
                string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
                string kind = Path.GetExtension(file ?? "");
                asset = kind == ".mat" ? new Material() : kind == ".ttf" ? new Font() : null;
                if (asset != null) asset.name = Path.GetFileNameWithoutExtension(file);
                loaded[path] = asset;
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception, Object context) => Console.WriteLine(exception);
    }

    /// <summary>Nothing is drawn: each call is kept in Engine.Drawn with the colour it had.</summary>
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Drawn.Add((position, text, null, color));
        public static void DrawTexture(Rect position, Texture image) => Engine.Drawn.Add((position, null, image, color));
    }

    public static class RenderSettings
    {
        public static float ambientIntensity { get; set; } = 1;
        public static bool fog { get; set; }
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Vibrations++;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the current frame.</summary>
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
