// Plain stand-in for Unity's engine (UnityEngine): time, application, PlayerPrefs, input, screen,
// console and sound. No device here: a URL is printed, a sound is only marked as playing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
        internal static double now;
    }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android }

    public static class Application
    {
        /// <summary>PlayerPrefs and the program's files live here; the host or a test may set it.</summary>
        public static string persistentDataPath = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
        public static bool isEditor => false;
        public static RuntimePlatform platform => RuntimePlatform.Android;
        /// <summary>Set by Quit; the host ends when it sees it.</summary>
        public static bool quitRequested;

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static int loadedLevel => SceneManager.loadedLevel;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitRequested = true;
        }

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    /// <summary>Ints kept in a plain file, PlayerPrefs.txt, under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string loadedFrom;

        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        public static IReadOnlyDictionary<string, int> All
        {
            get
            {
                if (loadedFrom == File) return values;
                loadedFrom = File;
                values.Clear();
                if (System.IO.File.Exists(File))
                    foreach (var line in System.IO.File.ReadAllLines(File))
                    {
                        int eq = line.LastIndexOf('=');
                        if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
                    }
                return values;
            }
        }

        public static int GetInt(string key) => All.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            _ = All;
            values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            _ = All;
            values.Clear();
            System.IO.File.Delete(File);
        }
    }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();

        /// <summary>Holds a key down for the next frame.</summary>
        public static void Press(string key) => held.Add(key);

        /// <summary>A key is held one frame here, so it goes down in that frame.</summary>
        public static bool GetKeyDown(string name) => held.Contains(name);
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip : Object { }

    /// <summary>Nothing is heard here: Play marks the source playing, and it stays so till its clip changes.</summary>
    public class AudioSource : Behaviour
    {
        AudioClip assigned;
        public bool isPlaying;

        /// <summary>Setting it stops the source, as in the engine.</summary>
        public AudioClip clip
        {
            get => assigned;
            set { assigned = value; isPlaying = false; }
        }

        public void Play() => isPlaying = true;
    }
}
