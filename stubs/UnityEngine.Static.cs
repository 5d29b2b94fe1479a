// Stand-in for Unity 4's static services (UnityEngine): time, input, screen, system info, the log
// and PlayerPrefs, which are kept in a text file whose place can be set.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
        public static float unscaledDeltaTime;
    }

    /// <summary>Keys held and the accelerometer, as the player program sets them.</summary>
    public static class Input
    {
        static readonly HashSet<string> keys = new HashSet<string>();

        public static Vector3 acceleration { get; set; }
        public static int accelerationEventCount { get; set; }

        public static bool GetKey(string name) { return keys.Contains(name); }

        public static void SetKey(string name, bool down) { if (down) keys.Add(name); else keys.Remove(name); }

        internal static void Reset()
        {
            keys.Clear();
            acceleration = Vector3.zero;
            accelerationEventCount = 0;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480; Unity reports the size of the actual display.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }

    public static class SystemInfo
    {
        public static string processorType
        {
            // Gives the process architecture and the core count, where Unity gives the processor's
            // name.
            get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture + " x" + Environment.ProcessorCount; }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Key and value pairs, read from path when first asked and written back by Save.</summary>
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";
        static Dictionary<string, string> prefs;

        internal static void Reset() { prefs = null; }

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int t = line.IndexOf('\t');
                        if (t > 0) prefs[line.Substring(0, t)] = line.Substring(t + 1);
                    }
                return prefs;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string s;
            return Prefs.TryGetValue(key, out s) ? int.Parse(s) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string s;
            return Prefs.TryGetValue(key, out s) ? float.Parse(s, System.Globalization.CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value) { Prefs[key] = value.ToString(); }

        public static void SetFloat(string key, float value) { Prefs[key] = value.ToString("R", System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Only this call writes the file; Unity also writes PlayerPrefs when the application
        /// quits.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Prefs) lines.Add(kv.Key + "\t" + kv.Value);
            File.WriteAllLines(path, lines);
        }
    }
}
