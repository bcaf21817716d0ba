// Stand-in of the engine's smaller modules (not the engine): values, time, log, application,
// saved preferences, sprites, audio, animators, colliders, scenes and analytics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    /// <summary>A rotation, kept as its Euler angles.</summary>
    public struct Quaternion
    {
        Vector3 angles;

        public static Quaternion identity { get { return new Quaternion(); } }

        public static Quaternion Euler(Vector3 euler) { return new Quaternion { angles = euler }; }

        public Vector3 eulerAngles { get { return angles; } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public static class Time
    {
        public static float deltaTime = Stubs.Host.FrameTime;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) { Stubs.Host.Log(Convert.ToString(message)); }

        public static void LogWarning(object message) { Stubs.Host.Log("warning: " + message); }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        Japanese,
        Unknown
    }

    /// <summary>The host's settings: language, reachability; OpenURL prints and records.</summary>
    public static class Application
    {
        public static NetworkReachability internetReachability { get { return Stubs.Host.Reachability; } }

        public static SystemLanguage systemLanguage { get { return Stubs.Host.Language; } }

        public static void OpenURL(string url)
        {
            Stubs.Host.Urls.Add(url);
            Stubs.Host.Log("OpenURL " + url);
        }
    }

    /// <summary>Saved ints, kept in the file that Host.PrefsPath names.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (File.Exists(Stubs.Host.PrefsPath))
                    foreach (string line in File.ReadAllLines(Stubs.Host.PrefsPath))
                    {
                        int tab = line.LastIndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1), CultureInfo.InvariantCulture);
                    }
                return values;
            }
        }

        internal static void Reload() { values = null; }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Stubs.Host.PrefsPath)));
            File.WriteAllLines(Stubs.Host.PrefsPath, values.Select(p => p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays a blank clip for a short fixed time.</summary>
    public class AudioSource : Behaviour
    {
        public const float ClipLength = 0.5f;
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        [NonSerialized] float playedAt = -1;

        public bool isPlaying { get { return playedAt >= 0 && (loop || Time.time < playedAt + ClipLength); } }

        public void Play() { playedAt = Time.time; }

        public void Stop() { playedAt = -1; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>
    /// Plays no clip: on enable it sends its default events, on SetTrigger the trigger's events,
    /// one every half second, to the scripts of its object, as animation events do.
    /// </summary>
    public class Animator : Behaviour, IConfigurable
    {
        public const float EventInterval = 0.5f;
        internal List<string> clips = new List<string>();

        void IConfigurable.Configure(string setting) { clips = setting.Split(' ').ToList(); }

        void OnEnable() { Play(""); }

        public void SetTrigger(string name) { Play(name + ":"); }

        void Play(string prefix)
        {
            string clip = clips.FirstOrDefault(c => prefix.Length == 0 ? !c.Contains(':') : c.StartsWith(prefix));
            if (clip != null) Engine.StartCoroutine(this, Events(clip.Substring(prefix.Length).Split(',')));
        }

        IEnumerator Events(string[] events)
        {
            foreach (string e in events)
            {
                yield return new WaitForSeconds(EventInterval);
                if (!enabled) yield break;
                Engine.SendMessage(gameObject, e);
            }
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName)
        {
            Stubs.Host.Events.Add(customEventName);
            Stubs.Host.Log("Analytics " + customEventName);
        }
    }
}

namespace UnityEngine.Networking
{
    /// <summary>Exists so that the namespace resolves; nothing in it is called.</summary>
    public static class NamespaceMarker
    {
    }
}
