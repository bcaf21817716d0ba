// Stand-in of the engine's player loop (not the engine): frames, messages, coroutines, Invoke,
// deferred Destroy, scene loads and Instantiate's copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Stubs;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static bool buildingAsset;
        internal static long frameCount;
        internal static string activeScene = "";
        internal static string pendingScene;
        static long orderCounter;
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Tuple<Behaviour, string, float>> invokes = new List<Tuple<Behaviour, string, float>>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static long NextOrder() { return ++orderCounter; }

        internal static List<GameObject> SceneObjects() { return scene.Where(g => !g.destroyed).ToList(); }

        static List<Behaviour> Behaviours() { return SceneObjects().SelectMany(g => g.components.OfType<Behaviour>()).ToList(); }

        /// <summary>Active scene objects that match a name or a Parent/Child path, oldest first.</summary>
        internal static List<GameObject> FindAll(string path)
        {
            string[] parts = path.Split('/');
            return SceneObjects().Where(g => g.activeInHierarchy && Matches(g.transform, parts, parts.Length - 1)).ToList();
        }

        static bool Matches(Transform t, string[] parts, int index)
        {
            if (t == null || t.name != parts[index]) return false;
            return index == 0 || Matches(t.parentField, parts, index - 1);
        }

        static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToList())
                foreach (GameObject go in Tree(child.gameObject)) yield return go;
        }

        internal static void MarkInScene(GameObject root, bool value)
        {
            foreach (GameObject go in Tree(root))
            {
                go.inScene = value;
                if (value && !scene.Contains(go)) scene.Add(go);
            }
        }

        internal static void AddToScene(GameObject root)
        {
            MarkInScene(root, true);
            ActivateTree(root);
        }

        internal static void ActivityChanged(GameObject go, bool before)
        {
            bool after = go.activeInHierarchy;
            if (before == after) return;
            if (after) ActivateTree(go); else DeactivateTree(go);
        }

        static void ActivateTree(GameObject root)
        {
            foreach (GameObject go in Tree(root).ToList())
                foreach (Component c in go.components.ToList()) Activate(c);
        }

        /// <summary>Awake once, then OnEnable, for a behaviour on an active object.</summary>
        internal static void Activate(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || b.destroyed || !b.gameObject.activeInHierarchy) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabledField && !b.enableSent && b.gameObject.activeInHierarchy)
            {
                b.enableSent = true;
                Send(b, "OnEnable");
            }
        }

        static void DeactivateTree(GameObject root)
        {
            foreach (GameObject go in Tree(root).ToList())
                foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
                {
                    Deactivate(b);
                    StopCoroutines(b);
                }
        }

        internal static void Deactivate(Behaviour b)
        {
            if (!b.enableSent) return;
            b.enableSent = false;
            Send(b, "OnDisable");
        }

        static void StopCoroutines(Behaviour b)
        {
            foreach (Coroutine c in coroutines.Where(c => c.owner == (object)b)) c.done = true;
        }

        /// <summary>Calls a message method by name, whatever its access, on the most derived type.</summary>
        internal static bool Send(Component target, string method, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), method, args.Length);
            if (m == null) return false;
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Host.Report(e.InnerException);
            }
            return true;
        }

        static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + argCount;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
            methods[key] = found;
            return found;
        }

        /// <summary>Sends a message to every script on the object, as an animation event does.</summary>
        internal static void SendMessage(GameObject go, string method)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Send(b, method);
        }

        internal static Coroutine StartCoroutine(Behaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner };
            if (!owner.gameObject.activeInHierarchy)
            {
                Host.Report(new InvalidOperationException("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"));
                c.done = true;
                return c;
            }
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.steppedFrame = frameCount;
            while (!c.done)
            {
                if (c.stack.Count == 0)
                {
                    c.done = true;
                    break;
                }
                IEnumerator top = c.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Host.Report(e);
                    c.done = true;
                    break;
                }
                if (!moved)
                {
                    c.stack.Pop();
                    continue;
                }
                object yielded = top.Current;
                if (yielded is IEnumerator)
                {
                    c.stack.Push((IEnumerator)yielded);
                    continue;
                }
                if (yielded is WaitForSeconds) c.resumeAt = Time.time + ((WaitForSeconds)yielded).seconds;
                if (yielded is Coroutine) c.waitFor = (Coroutine)yielded;
                // Any other yielded value waits one frame here, null and WaitForEndOfFrame alike.
                // Unity resumes WaitForEndOfFrame at the end of the same frame.
                break;
            }
        }

        internal static void Invoke(Behaviour owner, string method, float delay)
        {
            invokes.Add(Tuple.Create(owner, method, Time.time + delay));
        }

        internal static void QueueDestroy(Object obj)
        {
            if (obj != null && !destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        /// <summary>One frame: Start, Update, coroutines, Invoke, tweens, then Destroy and scene loads.</summary>
        internal static void Frame()
        {
            frameCount++;
            // Time advances by a fixed 0.05 seconds a frame in this stub. Unity measures the real
            // time between frames, so its deltaTime varies.
            Time.deltaTime = Host.FrameTime;
            Time.time = frameCount * Host.FrameTime;
            foreach (Behaviour b in Behaviours())
            {
                if (b.isActiveAndEnabled && !b.started && !b.destroyed)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            // Only Start and Update reach scripts each frame in this stub. Unity also sends
            // FixedUpdate and LateUpdate.
            foreach (Behaviour b in Behaviours())
            {
                if (b.isActiveAndEnabled && b.started && !b.destroyed) Send(b, "Update");
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
                {
                    c.done = true;
                    continue;
                }
                if (c.steppedFrame == frameCount || (c.waitFor != null && !c.waitFor.done) || Time.time < c.resumeAt - 0.0001f) continue;
                c.waitFor = null;
                Step(c);
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Tuple<Behaviour, string, float> call in invokes.Where(i => Time.time >= i.Item3 - 0.0001f).ToList())
            {
                invokes.Remove(call);
                if (!call.Item1.destroyed) Send(call.Item1, call.Item2);
            }
            DG.Tweening.Tween.StepAll(Host.FrameTime);
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                Object obj = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                DestroyNow(obj);
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadSceneNow(name);
            }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                if (c is Behaviour) Deactivate((Behaviour)c);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            if (go.activeInHierarchy) DeactivateTree(go);
            List<GameObject> tree = Tree(go).ToList();
            foreach (GameObject g in tree)
                foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
                    if (b.awoken) Send(b, "OnDestroy");
            if (go.transform.parentField != null) go.transform.parentField.children.Remove(go.transform);
            foreach (GameObject g in tree)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                scene.Remove(g);
            }
        }

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, then builds the scene.</summary>
        internal static void LoadSceneNow(string name)
        {
            foreach (GameObject root in SceneObjects().Where(g => g.transform.parentField == null && !g.kept)) DestroyNow(root);
            string text = Assets.Read("Scenes/" + name + ".txt");
            if (text == null) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it is not in the build.");
            List<GameObject> roots = Placeholder.Build(text);
            activeScene = name;
            foreach (GameObject root in roots) MarkInScene(root, true);
            foreach (GameObject root in roots) ActivateTree(root);
        }

        internal static void Reset()
        {
            foreach (GameObject root in SceneObjects().Where(g => g.transform.parentField == null)) DestroyNow(root);
            scene.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            frameCount = 0;
            Time.time = 0;
            activeScene = "";
            pendingScene = null;
            Resources.ClearCache();
            DG.Tweening.Tween.KillAll();
        }

        /// <summary>Copies a hierarchy as Instantiate does: references inside it point to the copy.</summary>
        internal static GameObject Clone(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            bool was = buildingAsset;
            buildingAsset = true;
            GameObject root = CloneTree(source, null, map);
            buildingAsset = was;
            foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component).ToList())
                CopyFields(pair.Key, pair.Value, map);
            return root;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go.activeSelfField = source.activeSelfField;
            map[source] = go;
            map[source.transform] = go.transform;
            if (parent != null)
            {
                go.transform.parentField = parent;
                parent.children.Add(go.transform);
            }
            foreach (Component c in source.components.Skip(1))
            {
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.AttachComponent(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>Copies the fields the engine would save: public ones of scripts, the stand-in's own state.</summary>
        static void CopyFields(Object source, Object target, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only public fields of scripts are copied in this stub, and only when they
                    // hold values, strings, engine objects or arrays and lists of these. Unity's
                    // Instantiate also copies private fields marked SerializeField and fields
                    // holding serializable classes of the game's own.
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || (!f.IsPublic && t.Assembly != typeof(Engine).Assembly) || !Saved(f.FieldType)) continue;
                    f.SetValue(target, Remap(f.GetValue(source), map));
                }
            }
        }

        static bool Saved(Type type)
        {
            if (type.IsArray) return Saved(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Saved(type.GetGenericArguments()[0]);
            return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object obj = value as Object;
            if (!(obj is null)) return map.TryGetValue(obj, out Object copy) ? copy : obj;
            Array array = value as Array;
            if (array != null)
            {
                Array copyArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copyArray.SetValue(Remap(array.GetValue(i), map), i);
                return copyArray;
            }
            IList list = value as IList;
            if (list != null)
            {
                IList copyList = (IList)Activator.CreateInstance(list.GetType());
                foreach (object item in list) copyList.Add(Remap(item, map));
                return copyList;
            }
            return value;
        }
    }
}
