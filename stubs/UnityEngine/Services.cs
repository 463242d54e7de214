// Stand-in for the Unity engine (not Unity's code): the engine's static services. The host (Host.cs)
// sets the finger and keys for each frame; Physics.Raycast answers with the object the host's touch
// names; PlayerPrefs are kept in a file in persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Host.Print(message == null ? "Null" : message.ToString());
        public static void LogWarning(object message) => Log(message);
        /// <summary>
        /// Warnings and errors print just like plain logs here, while Unity marks their level.
        /// </summary>
        public static void LogError(object message) => Log(message);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step of 1/60 s, whereas Unity reports the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
        public static float time => Host.FrameCount / 60f;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed portrait size, whereas Unity reports the real screen's pixels.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Application
    {
        public static string persistentDataPath => Host.DataPath;
        public static bool isEditor => false;
        public static bool isWebPlayer => false;
        public static int targetFrameRate { get; set; }
        public static void OpenURL(string url) => Host.Print("OpenURL: " + url);
        public static void Quit()
        {
            Host.Print("Application.Quit");
            Host.QuitRequested = true;
        }
    }

    public enum KeyCode { None = 0, Escape = 27, L = 108, Mouse0 = 323 }

    public static class Input
    {
        static bool drzi, drzao;
        static readonly HashSet<KeyCode> tasteri = new HashSet<KeyCode>(), bili = new HashSet<KeyCode>();

        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 mousePosition { get; private set; }

        internal static void NoviFrejm()
        {
            drzao = drzi;
            drzi = Host.MouseHeld;
            mousePosition = Host.MousePosition;
            bili.Clear();
            bili.UnionWith(tasteri);
            tasteri.Clear();
            tasteri.UnionWith(Host.KeysHeld);
        }

        public static bool GetMouseButton(int button) => button == 0 && drzi;
        public static bool GetMouseButtonDown(int button) => button == 0 && drzi && !drzao;
        public static bool GetMouseButtonUp(int button) => button == 0 && !drzi && drzao;
        public static bool GetKey(KeyCode key) => key == KeyCode.Mouse0 ? GetMouseButton(0) : tasteri.Contains(key);
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Mouse0 ? GetMouseButtonDown(0) : tasteri.Contains(key) && !bili.Contains(key);
        public static bool GetKeyUp(KeyCode key) => key == KeyCode.Mouse0 ? GetMouseButtonUp(0) : !tasteri.Contains(key) && bili.Contains(key);
    }

    public static class Physics
    {
        /// <summary>Hits the object the host's touch names, when it is active and has an enabled collider.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // The ray is ignored, unlike Unity, which casts it through the colliders; the hit
            // point is the object's position, not where a ray meets a surface.
            hitInfo = new RaycastHit();
            GameObject go = Host.Touch;
            if (go == null || !go.activeInHierarchy) return false;
            foreach (Component k in go.komponente)
                if (k is Collider c && !c.unisten && c.enabled)
                {
                    hitInfo.collider = c;
                    hitInfo.point = go.transform.position;
                    return true;
                }
            return false;
        }
    }

    /// <summary>Kept in the file PlayerPrefs.json in persistentDataPath, written at the end of each frame that changed them.</summary>
    public static class PlayerPrefs
    {
        class Sadrzaj
        {
            public Dictionary<string, int> i { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> f { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> s { get; set; } = new Dictionary<string, string>();
        }
        static Sadrzaj podaci;
        static string putanja;
        static bool promenjeno;

        static Sadrzaj P
        {
            get
            {
                string p = Path.Combine(Host.DataPath, "PlayerPrefs.json");
                if (podaci == null || putanja != p)
                {
                    putanja = p;
                    podaci = File.Exists(p) ? JsonSerializer.Deserialize<Sadrzaj>(File.ReadAllText(p)) : new Sadrzaj();
                }
                return podaci;
            }
        }

        static void Postavi<T>(Dictionary<string, T> d, string key, T value)
        {
            Obrisi(key);
            d[key] = value;
            promenjeno = true;
        }
        static void Obrisi(string key) { P.i.Remove(key); P.f.Remove(key); P.s.Remove(key); }

        public static void SetInt(string key, int value) => Postavi(P.i, key, value);
        public static void SetFloat(string key, float value) => Postavi(P.f, key, value);
        public static void SetString(string key, string value) => Postavi(P.s, key, value);
        public static int GetInt(string key, int defaultValue = 0) => P.i.TryGetValue(key, out var v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => P.f.TryGetValue(key, out var v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => P.s.TryGetValue(key, out var v) ? v : defaultValue;
        public static bool HasKey(string key) => P.i.ContainsKey(key) || P.f.ContainsKey(key) || P.s.ContainsKey(key);
        public static void DeleteAll() { podaci = new Sadrzaj(); promenjeno = true; }

        public static void Save()
        {
            if (!promenjeno) return;
            Directory.CreateDirectory(Host.DataPath);
            File.WriteAllText(Path.Combine(Host.DataPath, "PlayerPrefs.json"), JsonSerializer.Serialize(P));
            promenjeno = false;
        }
    }
}
