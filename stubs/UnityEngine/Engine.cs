// Stand-in for the Unity player: the frame loop (Start, physics, Update, Invoke, coroutines), scenes built by
// builders that the host registers, and the printed log of what a person would see or hear. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 0.02f;
        public static TextWriter Output = Console.Out;
        public static string SceneName { get; private set; }
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float at, float repeat)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static bool building;
        static string pendingScene;
        internal static AsyncOperation loading;
        internal static int frameCount;

        public static IEnumerable<GameObject> ActiveObjects => objects.Where(g => g.activeInHierarchy).ToList();

        /// <summary>Destroys every object, clears every scene, timer, the random seed and the ad's test settings; PlayerPrefs move to the given file.</summary>
        public static void Reset(string prefsFile, int seed)
        {
            foreach (GameObject g in objects.ToList()) Remove(g);
            coroutines.Clear(); invokes.Clear(); scenes.Clear();
            pendingScene = null; loading = null; SceneName = null;
            Time.time = 0; Time.timeScale = 1; Time.deltaTime = 0;
            Random.rng = new System.Random(seed);
            PlayerPrefs.Use(prefsFile);
            Social.Active = null;
            GooglePlayGames.PlayGamesPlatform.instance = null;
            Advertisements.Advertisement.ready = true; Advertisements.Advertisement.result = Advertisements.ShowResult.Finished;
        }

        public static void AddScene(string name, Action build) => scenes[name] = build;

        public static void Print(string line) => Output.WriteLine($"[{Time.time,7:F2}] {line}");

        internal static void Register(GameObject g) { if (!objects.Contains(g)) objects.Add(g); }

        internal static void Remove(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
            g.transform.parent = null;
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            objects.Remove(g);
        }

        internal static void AwakeTree(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (Component c in g.components.ToList()) c.RunAwake();
            foreach (Transform child in g.transform.children.ToList()) AwakeTree(child.gameObject);
        }

        internal static void RequestLoad(string name) => pendingScene = name;

        /// <summary>Replaces every object not kept by DontDestroyOnLoad with the named scene, as the host built it.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject g in objects.Where(o => o.transform.parent == null && !o.dontDestroy).ToList()) Remove(g);
            coroutines.RemoveAll(c => c.owner.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
            SceneName = name;
            Print("scene " + name);
            building = true;
            int first = objects.Count;
            try { scenes[name](); }
            finally { building = false; }
            foreach (GameObject g in objects.Skip(first).Where(o => o.transform.parent == null).ToList()) AwakeTree(g);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float at, float repeat) => invokes.Add((owner, method, at, repeat));

        /// <summary>Runs frames for the given seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / FrameStep); i < n; i++) Frame();
        }

        static List<MonoBehaviour> Behaviours() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Runs Start on every active behaviour that has not started yet, as a frame does before anything else.</summary>
        public static void Starts()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.enabled && b.gameObject.activeInHierarchy) b.RunStart();
        }

        public static void Frame()
        {
            frameCount++;
            // Every frame here is exactly 0.02 seconds times timeScale; in Unity, deltaTime
            // follows the real frame time.
            Time.deltaTime = FrameStep * Time.timeScale;
            Time.time += Time.deltaTime;

            Starts();
            // As in Unity, the physics step and its OnTriggerEnter calls come before Update, and none runs while the game is frozen.
            if (Time.timeScale > 0) Physics.Simulate(Time.deltaTime);
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) b.Send("Update");

            foreach (var inv in invokes.ToList())
            {
                if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                if (Time.timeScale == 0 || Time.time < inv.at) continue;
                invokes.Remove(inv);
                if (inv.repeat > 0) invokes.Add((inv.owner, inv.method, inv.at + inv.repeat, inv.repeat));
                MonoBehaviour.Method(inv.owner.GetType(), inv.method)?.Invoke(inv.owner, null);
            }

            foreach (Coroutine c in coroutines.ToList())
                if (frameCount >= c.resumeFrame && Time.time >= c.resumeAt) Step(c);

            if (loading != null)
            {
                // A load here always takes four frames, a quarter each; Unity's progress follows
                // the actual loading.
                loading.progress = Math.Min(1f, loading.progress + 0.25f);
                if (loading.progress >= 1f) { loading.isDone = true; pendingScene = loading.scene; loading = null; }
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        internal static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy || !c.routine.MoveNext()) { coroutines.Remove(c); return; }
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            c.resumeFrame = frameCount + 1;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
        public static void LogError(object message) => Engine.Print("error: " + message);
    }

    public class AsyncOperation
    {
        internal string scene;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public enum SystemLanguage { English, Turkish, French, German, Japanese }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                // The language is read from the LANG variable here; Unity reports the device's
                // language.
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                return lang.StartsWith("tr") ? SystemLanguage.Turkish : lang.StartsWith("fr") ? SystemLanguage.French
                    : lang.StartsWith("de") ? SystemLanguage.German : lang.StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
            }
        }

        public static void LoadLevel(string name) => Engine.RequestLoad(name);

        public static AsyncOperation LoadLevelAsync(string name) => Engine.loading = new AsyncOperation { scene = name };

        public static void OpenURL(string url) => Engine.Print("open " + url);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        static int timeout = -2;
        public static int sleepTimeout
        {
            get => timeout;
            set { timeout = value; Engine.Print(value == SleepTimeout.NeverSleep ? "screen: never sleeps" : "screen: sleeps by system setting"); }
        }
    }

    /// <summary>Kept in a file (PLAYERPREFS, else player.prefs in the working folder), one "key, type, value" line each.</summary>
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, (char type, string value)> values;

        internal static void Use(string path) { file = path; values = null; }

        static Dictionary<string, (char type, string value)> All()
        {
            if (values != null) return values;
            file ??= Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "player.prefs";
            values = new Dictionary<string, (char type, string value)>();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] p = line.Split('\t');
                    if (p.Length == 3) values[p[0]] = (p[1][0], p[2]);
                }
            return values;
        }

        static void Set(string key, char type, string value)
        {
            // Every Set rewrites the file at once; Unity writes PlayerPrefs on Save or on quit.
            All()[key] = (type, value);
            File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + kv.Value.type + "\t" + kv.Value.value));
        }

        static string Get(string key, char type) => All().TryGetValue(key, out var v) && v.type == type ? v.value : null;

        public static bool HasKey(string key) => All().ContainsKey(key);
        public static float GetFloat(string key) => float.Parse(Get(key, 'f') ?? "0", System.Globalization.CultureInfo.InvariantCulture);
        public static int GetInt(string key) => int.Parse(Get(key, 'i') ?? "0");
        public static string GetString(string key) => Get(key, 's') ?? "";
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString());
        public static void SetString(string key, string value) => Set(key, 's', value);
    }
}
