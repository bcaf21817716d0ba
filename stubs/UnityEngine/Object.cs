// Stand-in of the engine's object model (not the engine): objects, components, transforms and
// behaviours, with the lifecycle that Engine drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Base of everything the engine owns; a destroyed object compares equal to null.</summary>
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] internal string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name; }

        public static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject clone = Engine.Clone(source);
            clone.name = source.name + "(Clone)";
            Engine.AddToScene(clone);
            if (original is GameObject) return clone;
            return clone.GetComponent(original.GetType());
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static void Destroy(Object obj) { Engine.QueueDestroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.SceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>A node of the scene: a name, an active flag, a transform and components.</summary>
    public sealed class GameObject : Object
    {
        [NonSerialized] internal bool activeSelfField = true;
        [NonSerialized] internal bool inScene;
        [NonSerialized] internal bool kept;
        [NonSerialized] internal long order;
        [NonSerialized] internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            order = Engine.NextOrder();
            AttachComponent(new Transform());
            if (!Engine.buildingAsset) Engine.AddToScene(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return activeSelfField; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfField) return false;
                Transform parent = transform.parentField;
                return parent == null ? inScene : parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (value == activeSelfField) return;
            bool before = activeInHierarchy;
            activeSelfField = value;
            Engine.ActivityChanged(this, before);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            AttachComponent(c);
            if (activeInHierarchy) Engine.Activate(c);
            return c;
        }

        internal void AttachComponent(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>Finds an active scene object by name, or by a Parent/Child path.</summary>
        public static GameObject Find(string name)
        {
            return Engine.FindAll(name).FirstOrDefault();
        }
    }

    /// <summary>A part attached to a GameObject.</summary>
    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject { get { return owner; } internal set { owner = value; } }

        public Transform transform { get { return owner.transform; } }

        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }

        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
    }

    /// <summary>Position in the hierarchy, with a local position and a rotation.</summary>
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentField;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent { get { return parentField; } set { SetParent(value); } }

        public Transform root { get { return parentField == null ? this : parentField.root; } }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            bool before = gameObject.activeInHierarchy;
            if (parentField != null) parentField.children.Remove(this);
            parentField = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                if (newParent.gameObject.inScene && !gameObject.inScene) Engine.MarkInScene(gameObject, true);
            }
            Engine.ActivityChanged(gameObject, before);
        }

        /// <summary>A child by name, or a path of names separated by '/'; inactive ones too.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.name == part);
                if (current == null) return null;
            }
            return current;
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    /// <summary>A component that can be enabled and disabled.</summary>
    public class Behaviour : Component
    {
        internal bool enabledField = true;
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;
        [NonSerialized] internal bool enableSent;

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (value == enabledField) return;
                enabledField = value;
                if (!gameObject.activeInHierarchy) return;
                if (value) Engine.Activate(this); else Engine.Deactivate(this);
            }
        }

        public bool isActiveAndEnabled { get { return enabledField && gameObject != null && gameObject.activeInHierarchy; } }
    }

    /// <summary>A script: its messages (Awake, OnEnable, Start, Update ...) are found by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }

        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
    }

    public class YieldInstruction
    {
    }

    /// <summary>A running coroutine: a stack of nested enumerators and what it waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal Behaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;
        internal Coroutine waitFor;
        internal long steppedFrame = -1;
        internal bool done;
    }

    /// <summary>Suspends a coroutine for the given time.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
