// Stand-in for Unity's PlayerPrefs, Time, Screen, SleepTimeout, Input, Application, Debug and
// Color: in memory, printing to the console where Unity would open, log or quit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory until DeleteAll or the process ends, unlike Unity, which
        /// keeps them between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>The frame's seconds times timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Engine.KeyReleased(key);
    }

    public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, Android }

    public static class Application
    {
        // This machine's platform: never Android here.
        public static RuntimePlatform platform =>
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        public static void OpenURL(string url) => Console.WriteLine("open url: " + url);
        /// <summary>
        /// Only sets the flag the host checks; unlike Unity, nothing closes here.
        /// </summary>
        public static void Quit() => Engine.quitRequested = true;
        public static void LoadLevel(string name) => Engine.pendingScene = name;
        public static void LoadLevelAsync(string name) => Engine.pendingScene = name;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);
    }
}
