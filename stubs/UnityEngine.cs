// Stand-in for the Unity engine, which is not on these machines: only the members that the scripts
// in src/ and the start in example/ call, each doing its work plainly in a console program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// The routines that have yielded and not ended yet.
        /// </summary>
        private static readonly List<IEnumerator> routines = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine to its first yield, as the engine does, and keeps it if it goes on.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add(routine);
        }

        /// <summary>
        /// One frame of the engine, run by the start: steps each kept routine once and drops those
        /// that end.
        /// </summary>
        public static void RunFrame()
        {
            foreach (var routine in routines.ToArray())
                if (!routine.MoveNext())
                    routines.Remove(routine);
        }
    }

    public class ScriptableObject
    {
    }

    public class GameObject
    {
        public string name;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class AudioSource
    {
        public bool mute;
    }

    /// <summary>
    /// Kept in a plain text file in the working folder, a key and its value a line, so that a value
    /// lasts from one start to the next.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            return Read().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(pref => pref.Key + " " + pref.Value));
        }

        private static Dictionary<string, int> Read()
        {
            if (!File.Exists(FileName))
                return new Dictionary<string, int>();
            return File.ReadAllLines(FileName).Select(line => line.Split(' '))
                .ToDictionary(pref => pref[0], pref => int.Parse(pref[1]));
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }

        /// <summary>
        /// Both ends included: one of 2^24 + 1 evenly spaced steps from min to max.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (maxInclusive - minInclusive) * random.Next(0x1000001) / 0x1000000;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The app's own id: a setting that the start gives.
        /// </summary>
        public static string identifier { get; set; }

        /// <summary>
        /// There is no store or browser here: prints the address that it opens.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Opening " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class CreateAssetMenu : Attribute
    {
    }

    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }

    public class Tooltip : Attribute
    {
        public Tooltip(string tooltip)
        {
        }
    }
}

namespace UnityEngine.Events
{
    /// <summary>
    /// The calls that the inspector would wire; here the start adds them.
    /// </summary>
    public class UnityEvent
    {
        private Action calls;

        public void AddListener(Action call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls?.Invoke();
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI
    {
        public string text;
    }
}
