// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): plain C# objects with the engine's null rule, hierarchy, components and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        static int s_iNextID = 1;
        readonly int m_iID = s_iNextID++;
        string m_strName = "";
        internal bool m_bDestroyed;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return m_strName; }
        internal virtual void SetName(string value) { m_strName = value; }
        /// <summary>
        /// This gives only the name in this stub, unlike Unity, whose Object.ToString puts the type
        /// name in parentheses after the name.
        /// </summary>
        public override string ToString() { return name; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_bDestroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && IsNull(this)); }
        public override int GetHashCode() { return m_iID; }

        internal Object CloneShallow() { return (Object)MemberwiseClone(); }

        public static void Destroy(Object o) { Destroy(o, 0f); }
        public static void Destroy(Object o, float t) { if (!IsNull(o)) Engine.QueueDestroy(o, t); }
        public static void DestroyImmediate(Object o) { if (!IsNull(o)) Engine.DestroyNow(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            // A component, or a child object, marks its root to be kept in this stub, unlike
            // Unity, which keeps only root objects and gives a warning instead of acting when the
            // object has a parent.
            if (go != null) go.transform.root.gameObject.m_bKeepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, parent); }
        /// <summary>
        /// worldPositionStays is ignored here, so this works the same as Instantiate(original,
        /// parent), unlike Unity, where the flag chooses whether the clone keeps its world
        /// placement or its local placement under the parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Engine.Clone(original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = (T)Engine.Clone(original, null);
            Transform t = Engine.TransformOf(clone);
            if (t != null) { t.position = position; t.rotation = rotation; }
            return clone;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T clone = (T)Engine.Clone(original, parent);
            Transform t = Engine.TransformOf(clone);
            if (t != null) { t.position = position; t.rotation = rotation; }
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_pComponents)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_pComponents = new List<Component>();
        internal bool m_bActiveSelf = true;
        internal bool m_bKeepOnLoad;
        Transform m_pTransform;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components.Any(typeof(RectTransform).IsAssignableFrom);
            m_pTransform = rect ? new RectTransform() : new Transform();
            m_pTransform.m_pGameObject = this;
            m_pComponents.Add(m_pTransform);
            Engine.Register(this);
            foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform { get { return m_pTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_bActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return !m_bDestroyed && m_bActiveSelf && (m_pTransform.parent == null || m_pTransform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_bActiveSelf == value) return;
            bool before = activeInHierarchy;
            m_bActiveSelf = value;
            if (before != activeInHierarchy) Engine.ActivationChanged(this, !before);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) && !(m_pTransform is RectTransform))
            {
                RectTransform rect = new RectTransform();
                rect.CopyFrom(m_pTransform);
                rect.m_pGameObject = this;
                m_pComponents[0] = rect;
                m_pTransform = rect;
                return rect;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_pGameObject = this;
            m_pComponents.Add(c);
            if (activeInHierarchy) Engine.Awaken(c);
            return c;
        }
        internal void SetTransform(Transform t) { m_pTransform = t; }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return m_pComponents.FirstOrDefault(c => !c.m_bDestroyed && type.IsInstanceOfType(c)); }
        public T[] GetComponents<T>() { return m_pComponents.Where(c => !c.m_bDestroyed).OfType<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return m_pComponents.Where(c => !c.m_bDestroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> found = new List<Component>();
            CollectChildren(type, includeInactive, found);
            return found.ToArray();
        }
        void CollectChildren(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents(type));
            foreach (Transform child in m_pTransform.m_pChildren.ToArray()) child.gameObject.CollectChildren(type, includeInactive, found);
        }
        public T GetComponentInParent<T>() { return GetComponentsInParent<T>().FirstOrDefault(); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            for (Transform t = m_pTransform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) found.AddRange(t.gameObject.GetComponents<T>());
            return found.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in m_pComponents.ToArray())
                if (c is MonoBehaviour && !c.m_bDestroyed) received |= Engine.Call(c, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in Engine.LiveObjects())
                {
                    if (go.transform.parent != null || go.name != rootName) continue;
                    Transform t = slash < 0 ? go.transform : go.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.LiveObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined just gives an empty array here, unlike Unity, which throws
            // a UnityException for a tag missing from the Tag Manager.
            return Engine.LiveObjects().Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject m_pGameObject;
        internal bool m_bAwoken;

        public GameObject gameObject { get { return m_pGameObject; } }
        public Transform transform { get { return m_pGameObject.transform; } }
        public string tag { get { return m_pGameObject.tag; } set { m_pGameObject.tag = value; } }
        internal override string GetName() { return m_pGameObject != null ? m_pGameObject.name : base.GetName(); }
        internal override void SetName(string value) { if (m_pGameObject != null) m_pGameObject.name = value; else base.SetName(value); }

        public T GetComponent<T>() { return m_pGameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_pGameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_pGameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_pGameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_pGameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_pGameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_pGameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_pGameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>() { return m_pGameObject.GetComponentsInParent<T>(); }
        public void SendMessage(string methodName) { m_pGameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_pGameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_pGameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_pGameObject.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        bool m_bEnabled = true;
        public bool enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (m_bEnabled == value) return;
                m_bEnabled = value;
                if (m_bAwoken && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable", null);
            }
        }
        public bool isActiveAndEnabled { get { return m_bEnabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_bStarted;
        internal List<Coroutine> m_pCoroutines = new List<Coroutine>();

        /// <summary>
        /// The coroutine starts even when the game object is inactive in this stub, unlike Unity,
        /// which logs an error and starts nothing on an inactive game object.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            m_pCoroutines.Add(c);
            c.Step();
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }
        public void StopAllCoroutines() { foreach (Coroutine c in m_pCoroutines.ToArray()) c.Stop(); }

        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }
}
