// Stand-in for Unity's runtime services: Time, Application, PlayerPrefs (a file under persistentDataPath),
// Resources (text assets from the output's Resources/ folder; blank sprites, clips and materials; no prefabs),
// Debug (lines on standard output) and Screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// Each frame lasts one sixtieth of a second of game time, scaled by timeScale.
        const float FRAME = 1f / 60f;
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        internal static void Advance() { deltaTime = FRAME * timeScale; time += deltaTime; }
        internal static void Reset() { timeScale = 1f; deltaTime = 0f; time = 0f; }
    }

    public static class Application
    {
        /// PERSISTENT_DATA_PATH moves it; by default a folder under the user's local data.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CastleGame");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        public static int targetFrameRate { get; set; }
        public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_pValues;
        static string s_strPath;

        static Dictionary<string, string> Values()
        {
            string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.xml");
            if (s_pValues == null || s_strPath != path)
            {
                s_strPath = path;
                s_pValues = File.Exists(path)
                    ? XDocument.Load(path).Root.Elements("Pref").ToDictionary(e => (string)e.Attribute("Key"), e => e.Value)
                    : new Dictionary<string, string>();
            }
            return s_pValues;
        }
        public static int GetInt(string key, int defaultValue = 0)
        {
            string v;
            return Values().TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
        }
        public static string GetString(string key, string defaultValue = "")
        {
            string v;
            return Values().TryGetValue(key, out v) ? v : defaultValue;
        }
        public static void SetInt(string key, int value) { Values()[key] = value.ToString(); Save(); }
        public static void SetString(string key, string value) { Values()[key] = value; Save(); }
        public static void Save()
        {
            new XElement("PlayerPrefs", Values().Select(kv => new XElement("Pref", new XAttribute("Key", kv.Key), kv.Value))).Save(s_strPath);
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
    }
    public class Sprite : Object
    {
        public Rect rect { get; set; }
    }
    public class AudioClip : Object
    {
        public float length { get { return 0f; } }
    }
    public class Texture2D : Object { }
    public class Material : Object
    {
        public Color color { get; set; }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        /// Prefabs are not written; a caller (a test) may put an object built for one here under its path.
        public static readonly Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();

        /// A text asset is read from Resources/<path>.xml or .txt; sprites, clips, materials and textures are blank; prefabs and
        /// other assets are not written, so they give null unless one was put in Prefabs.
        public static Object Load(string path, Type type)
        {
            Object prefab;
            if (Prefabs.TryGetValue(path, out prefab) && type.IsInstanceOfType(prefab)) return prefab;
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                foreach (string ext in new[] { ".xml", ".txt", "" })
                {
                    string file = Path.Combine(Folder, path + ext);
                    if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
                }
                return null;
            }
            if (type == typeof(Sprite) || type == typeof(AudioClip) || type == typeof(Material) || type == typeof(Texture2D))
            {
                Object blank = (Object)Activator.CreateInstance(type);
                blank.name = Path.GetFileName(path);
                return blank;
            }
            return null;
        }
        /// A sprite sheet is art, which is not written: a sheet with a placeholder, Resources/<path>.txt naming
        /// its sprites one a line, gives blank sprites with those names; any other path gives none.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string file = Path.Combine(Folder, path + ".txt");
            if (typeof(T) != typeof(Sprite) || !File.Exists(file)) return new T[0];
            return File.ReadAllLines(file).Where(n => n.Length > 0).Select(n => (T)(Object)new Sprite { name = n }).ToArray();
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest { asset = Load(path, type) };
            request.m_bDone = true;
            return request;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; }
        public static Resolution[] resolutions { get { return new[] { new Resolution { width = 1280, height = 720 } }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
