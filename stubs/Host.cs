// Stand-in of the engine's host side (not the engine), for example/ and tests/ only: settings,
// frames, taps, pause, and what the screen shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Stubs
{
    public static class Host
    {
        /// <summary>Seconds a frame lasts.</summary>
        public const float FrameTime = 0.05f;
        public static TextWriter Output = Console.Out;
        /// <summary>The saved preferences' file: ESCAPE_PREFS, else ~/.escape-game/prefs.txt.</summary>
        public static string PrefsPath;
        /// <summary>From LANG: ja gives Japanese, zh Chinese, en English.</summary>
        public static SystemLanguage Language;
        /// <summary>From NETWORK: none, carrier or wifi (the default).</summary>
        public static NetworkReachability Reachability;
        public static readonly List<string> Logs = new List<string>();
        public static readonly List<string> Urls = new List<string>();
        public static readonly List<string> Events = new List<string>();
        /// <summary>Exceptions thrown by the game's code; the engine logs them and goes on.</summary>
        public static readonly List<string> Errors = new List<string>();

        static Host()
        {
            ReadSettings();
        }

        static void ReadSettings()
        {
            PrefsPath = Environment.GetEnvironmentVariable("ESCAPE_PREFS")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".escape-game", "prefs.txt");
            string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
            Language = lang.StartsWith("ja") ? SystemLanguage.Japanese : lang.StartsWith("zh") ? SystemLanguage.Chinese
                : lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
            string network = Environment.GetEnvironmentVariable("NETWORK");
            Reachability = network == "none" ? NetworkReachability.NotReachable
                : network == "carrier" ? NetworkReachability.ReachableViaCarrierDataNetwork : NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        internal static void Log(string message)
        {
            Logs.Add(message);
            Output.WriteLine("  log: " + message);
        }

        internal static void Report(Exception e)
        {
            Errors.Add(e.ToString());
            Output.WriteLine("  exception: " + e);
        }

        /// <summary>
        /// Ends every object, coroutine and record, keeping the settings; the given assemblies'
        /// static fields start over and the save is read anew, as at a new start of the player.
        /// </summary>
        public static void Reset(params Assembly[] reload)
        {
            Engine.Reset();
            PlayerPrefs.Reload();
            AudioListener.volume = 1;
            Logs.Clear();
            Urls.Clear();
            Events.Clear();
            Errors.Clear();
            IMobileSdkAdsUnityPlugin.Calls.Clear();
            IMobileSdkAdsUnityPlugin.Visible.Clear();
            foreach (Type type in reload.SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters))
            {
                foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
                if (type.TypeInitializer == null) continue;
                DynamicMethod rerun = new DynamicMethod("Rerun", null, Type.EmptyTypes, type.Module, true);
                ILGenerator il = rerun.GetILGenerator();
                il.Emit(OpCodes.Call, type.TypeInitializer);
                il.Emit(OpCodes.Ret);
                rerun.Invoke(null, null);
            }
        }

        /// <summary>Loads a scene now.</summary>
        public static void LoadScene(string name) { Engine.LoadSceneNow(name); }

        public static string ActiveScene { get { return Engine.activeScene; } }

        public static void Frame() { Engine.Frame(); }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Engine.Frame();
        }

        /// <summary>The active object of that name or Parent/Child path created last, which lies on top.</summary>
        public static GameObject Find(string path) { return Engine.FindAll(path).OrderBy(g => g.order).LastOrDefault(); }

        /// <summary>Pointer down, up and click on an object, each to the nearest handler up its hierarchy.</summary>
        public static bool Tap(string path)
        {
            GameObject target = Find(path);
            if (target == null) return false;
            PointerEventData data = new PointerEventData();
            Execute<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            Execute<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            Execute<IPointerClickHandler>(target, h => h.OnPointerClick(data));
            return true;
        }

        static void Execute<T>(GameObject target, Action<T> call)
        {
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                List<T> handlers = Handlers<T>(t.gameObject);
                if (handlers.Count == 0) continue;
                foreach (T handler in handlers)
                {
                    try { call(handler); } catch (Exception e) { Report(e); }
                }
                return;
            }
        }

        static List<T> Handlers<T>(GameObject go)
        {
            return go.components.Where(c => c is T && ((Behaviour)c).isActiveAndEnabled).Cast<T>().ToList();
        }

        /// <summary>Sends OnApplicationPause to every script, as when the app leaves or comes back.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour b in Engine.SceneObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (b.isActiveAndEnabled) Engine.Send(b, "OnApplicationPause", paused);
        }

        public static List<GameObject> ActiveObjects() { return Engine.SceneObjects().Where(g => g.activeInHierarchy).ToList(); }

        /// <summary>The shown texts, as "Object: text".</summary>
        public static List<string> Texts()
        {
            return ActiveObjects().Select(g => g.GetComponent<TextMeshProUGUI>())
                .Where(t => t != null && t.enabled && !string.IsNullOrEmpty(t.text))
                .Select(t => t.name + ": " + t.text.Replace("\n", " / ")).ToList();
        }

        /// <summary>The names of the shown objects that take a tap themselves.</summary>
        public static List<string> Tappables()
        {
            return ActiveObjects().Where(g => Handlers<IEventSystemHandler>(g).Count > 0).Select(g => g.name).Distinct().ToList();
        }
    }
}
