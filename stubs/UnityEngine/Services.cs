// Stand-in for the Unity engine's static services: the console, the game clock, level loads (logged and kept, the
// caller lays the level out), URLs and PlayerPrefs (kept for the run only).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        /// <summary>The last URL opened and the last level asked for, by index or by name.</summary>
        public static string openedUrl;
        public static object loadedLevel;

        public static void OpenURL(string url)
        {
            Debug.Log("[Application] open URL " + url);
            openedUrl = url;
        }

        public static void LoadLevel(int index)
        {
            Debug.Log("[Application] load level " + index);
            loadedLevel = index;
        }

        public static void LoadLevel(string name)
        {
            Debug.Log("[Application] load level " + name);
            loadedLevel = name;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void Save()
        {
        }
    }
}
