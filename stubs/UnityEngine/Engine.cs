// Stand-in for the Unity engine's player loop: the live objects, the frame (Start, FixedUpdate once a
// frame, Update, coroutines, LateUpdate, deferred destruction, scene loads) and the messages it sends by
// method name. Not part of Unity's API: the host program and the tests drive frames through Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike in Unity, nothing happens between frames: time, messages, coroutines and destruction
    /// move only when Step runs. All of this lives in static lists, so objects and pending work
    /// from one test last until Reset.
    /// </summary>
    public static class Engine
    {
        internal const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly List<GameObject> s_pObjects = new List<GameObject>();
        static readonly List<KeyValuePair<float, Object>> s_pToDestroy = new List<KeyValuePair<float, Object>>();
        static readonly List<Invocation> s_pInvokes = new List<Invocation>();
        static readonly List<Action> s_pEndOfFrame = new List<Action>();
        internal static Action s_pPendingSceneLoad;
        public static bool QuitRequested { get; internal set; }
        public static int FrameCount { get; private set; }

        class Invocation { public MonoBehaviour pTarget; public string strMethod; public float fTime; }

        internal static void Register(GameObject go) { s_pObjects.Add(go); }
        /// The scene's objects: a prefab put in Resources.Prefabs is an asset, not part of the scene.
        internal static IEnumerable<GameObject> LiveObjects()
        {
            return s_pObjects.Where(go => !go.m_bDestroyed && !Resources.Prefabs.ContainsValue(go.transform.root.gameObject)).ToArray();
        }

        /// Runs one frame of the player loop.
        public static void Step()
        {
            Time.Advance();
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.m_bStarted && mb.isActiveAndEnabled && !mb.m_bDestroyed)
                {
                    mb.m_bStarted = true;
                    object result = Call(mb, "Start");
                    if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
                }
            foreach (MonoBehaviour mb in Behaviours()) if (mb.m_bStarted && mb.isActiveAndEnabled && !mb.m_bDestroyed) Call(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in Behaviours()) if (mb.m_bStarted && mb.isActiveAndEnabled && !mb.m_bDestroyed) Call(mb, "Update");
            foreach (Invocation inv in s_pInvokes.ToArray())
                if (inv.fTime <= Time.time)
                {
                    s_pInvokes.Remove(inv);
                    if (inv.pTarget) Call(inv.pTarget, inv.strMethod);
                }
            foreach (MonoBehaviour mb in Behaviours())
                foreach (Coroutine c in mb.m_pCoroutines.ToArray())
                    if (!mb.m_bDestroyed && mb.gameObject.activeInHierarchy && c.m_iFrame != FrameCount) c.Step();
            foreach (MonoBehaviour mb in Behaviours()) if (mb.m_bStarted && mb.isActiveAndEnabled && !mb.m_bDestroyed) Call(mb, "LateUpdate");
            Action[] endOfFrame = s_pEndOfFrame.ToArray();
            s_pEndOfFrame.Clear();
            foreach (Action a in endOfFrame) a();
            foreach (KeyValuePair<float, Object> d in s_pToDestroy.ToArray())
                if (d.Key <= Time.time)
                {
                    s_pToDestroy.Remove(d);
                    DestroyNow(d.Value);
                }
            if (s_pPendingSceneLoad != null)
            {
                Action load = s_pPendingSceneLoad;
                s_pPendingSceneLoad = null;
                load();
            }
            s_pObjects.RemoveAll(go => go.m_bDestroyed);
            Input.EndFrame();
            FrameCount++;
        }

        /// Runs frames until Application.Quit or the given count.
        public static void Run(int frames)
        {
            for (int i = 0; i < frames && !QuitRequested; i++) Step();
        }

        /// Destroys every object and forgets the loop's state: a fresh start for a test.
        public static void Reset()
        {
            foreach (GameObject go in s_pObjects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            s_pObjects.Clear();
            s_pToDestroy.Clear();
            s_pInvokes.Clear();
            s_pEndOfFrame.Clear();
            s_pPendingSceneLoad = null;
            QuitRequested = false;
            Time.Reset();
            SceneManagement.SceneManager.SetActive("Boot");
            Resources.Prefabs.Clear();
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return LiveObjects().SelectMany(go => go.m_pComponents.OfType<MonoBehaviour>()).ToArray();
        }

        internal static void AtEndOfFrame(Action a) { s_pEndOfFrame.Add(a); }

        internal static object Call(Component c, string method) { object result; Call(c, method, null, out result); return result; }
        internal static bool Call(Component c, string method, object arg) { object result; return Call(c, method, arg, out result); }
        static bool Call(Component c, string method, object arg, out object result)
        {
            result = null;
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(ANY | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != method) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length > 1) continue;
                    if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg)) continue;
                    if (ps.Length == 1 && arg == null && ps[0].ParameterType.IsValueType) continue;
                    // As in the engine, an exception in a message is logged and the frame goes on.
                    try { result = m.Invoke(c, ps.Length == 0 ? null : new[] { arg }); }
                    catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
                    return true;
                }
            }
            return false;
        }

        internal static void Awaken(Component c)
        {
            if (c.m_bAwoken) return;
            c.m_bAwoken = true;
            if (!(c is MonoBehaviour)) return;
            Call(c, "Awake");
            if (!c.m_bDestroyed && ((Behaviour)c).enabled && c.gameObject.activeInHierarchy) Call(c, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            foreach (Component c in go.m_pComponents.ToArray())
            {
                if (active && !c.m_bAwoken) Awaken(c);
                else if (c is MonoBehaviour && ((Behaviour)c).enabled)
                {
                    Call(c, active ? "OnEnable" : "OnDisable");
                    if (!active) ((MonoBehaviour)c).StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.m_pChildren.ToArray())
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, active);
        }

        internal static void QueueDestroy(Object o, float t) { s_pToDestroy.Add(new KeyValuePair<float, Object>(Time.time + t, o)); }

        internal static void DestroyNow(Object o)
        {
            if (o.m_bDestroyed) return;
            GameObject go = o as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.m_pChildren.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.m_pComponents.ToArray()) DestroyComponent(c);
                go.m_bDestroyed = true;
                if (go.transform.m_pParent != null) go.transform.m_pParent.m_pChildren.Remove(go.transform);
                return;
            }
            Component comp = o as Component;
            // Destroying a Transform here destroys its whole object, whereas Unity refuses with an
            // error and leaves the object in place.
            if (comp is Transform) DestroyNow(comp.gameObject);
            else if (comp != null) { DestroyComponent(comp); comp.gameObject.m_pComponents.Remove(comp); }
            else o.m_bDestroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_bDestroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                mb.StopAllCoroutines();
                if (mb.m_bAwoken && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                if (mb.m_bAwoken) Call(mb, "OnDestroy");
            }
            c.m_bDestroyed = true;
        }

        internal static Transform TransformOf(Object o)
        {
            return o is GameObject ? ((GameObject)o).transform : o is Component ? ((Component)o).transform : null;
        }

        /// Instantiate: copies the object with its children and components; references inside the copy
        /// to the original's parts are pointed at the copy's parts.
        internal static Object Clone(Object original, Transform parent)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return original.CloneShallow();
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneHierarchy(source, map);
            copy.name = source.name + "(Clone)";
            foreach (Object o in map.Values.ToArray()) if (o is Component) Remap(o, map);
            if (parent != null) copy.transform.SetParent(parent, false);
            if (copy.activeInHierarchy) ActivationChanged(copy, true);
            return map[original];
        }

        static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.m_bActiveSelf = source.m_bActiveSelf;
            map[source] = copy;
            copy.m_pComponents.Clear();
            foreach (Component c in source.m_pComponents)
            {
                Component cc = CopyComponent(c);
                cc.m_pGameObject = copy;
                cc.m_bAwoken = false;
                if (cc is Transform) { ((Transform)cc).m_pParent = null; ((Transform)cc).m_pChildren = new List<Transform>(); copy.SetTransform((Transform)cc); }
                if (cc is MonoBehaviour) { ((MonoBehaviour)cc).m_bStarted = false; ((MonoBehaviour)cc).m_pCoroutines = new List<Coroutine>(); }
                copy.m_pComponents.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.m_pChildren)
            {
                GameObject childCopy = CloneHierarchy(child.gameObject, map);
                childCopy.transform.m_pParent = copy.transform;
                copy.transform.m_pChildren.Add(childCopy.transform);
            }
            return copy;
        }

        /// A component's copy starts from its class's initialisers and takes the original's serialized
        /// fields: all of an engine component's, a script's public or [SerializeField] ones. Lists and
        /// arrays are copied, not shared; other objects that aren't engine objects or strings aren't serialized.
        static Component CopyComponent(Component c)
        {
            Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
            for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(ANY | BindingFlags.DeclaredOnly))
                {
                    // A public field marked [NonSerialized] is still copied here, whereas Unity's
                    // Instantiate leaves it at its initial value.
                    if (f.IsInitOnly || !(t.Assembly == typeof(Object).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    object value = f.GetValue(c);
                    if (value is Array) value = ((Array)value).Clone();
                    else if (value is IList && value.GetType().IsGenericType) value = Activator.CreateInstance(value.GetType(), value);
                    else if (value != null && !value.GetType().IsValueType && !(value is Object) && !(value is string)) continue;
                    f.SetValue(cc, value);
                }
            return cc;
        }

        static void Remap(Object o, Dictionary<Object, Object> map)
        {
            for (Type t = o.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(ANY | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "m_pGameObject" || f.IsInitOnly) continue;
                    object value = f.GetValue(o);
                    Object mapped;
                    if (value is Object && map.TryGetValue((Object)value, out mapped)) f.SetValue(o, mapped);
                    else if (value is IList && f.FieldType.IsGenericType && ((IList)value).OfType<Object>().Any(map.ContainsKey))
                    {
                        IList list = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (object item in (IList)value) list.Add(item is Object && map.ContainsKey((Object)item) ? map[(Object)item] : item);
                        f.SetValue(o, list);
                    }
                    else if (value is Array && ((Array)value).OfType<Object>().Any(map.ContainsKey))
                    {
                        Array array = (Array)((Array)value).Clone();
                        for (int i = 0; i < array.Length; i++)
                            if (array.GetValue(i) is Object && map.ContainsKey((Object)array.GetValue(i))) array.SetValue(map[(Object)array.GetValue(i)], i);
                        f.SetValue(o, array);
                    }
                }
        }

        internal static void Invoke(MonoBehaviour target, string method, float time)
        {
            s_pInvokes.Add(new Invocation { pTarget = target, strMethod = method, fTime = Time.time + time });
        }

        /// <summary>
        /// Only objects are removed: the new scene brings no objects of its own, unlike Unity,
        /// which builds the scene's saved objects. After a load, only kept objects and their
        /// children remain.
        /// </summary>
        internal static void LoadScene(string name, int index)
        {
            foreach (GameObject go in LiveObjects())
                if (go.transform.parent == null && !go.m_bKeepOnLoad) DestroyNow(go);
            SceneManagement.SceneManager.SetActive(name);
            foreach (MonoBehaviour mb in Behaviours()) if (mb.gameObject.activeInHierarchy) Call(mb, "OnLevelWasLoaded", index);
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour m_pOwner;
        readonly Stack<IEnumerator> m_pStack = new Stack<IEnumerator>();
        object m_pWaitingOn;
        internal bool m_bDone;
        internal int m_iFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_pOwner = owner;
            m_pStack.Push(routine);
        }

        internal void Stop() { m_bDone = true; m_pOwner.m_pCoroutines.Remove(this); }

        bool Waiting()
        {
            if (m_pWaitingOn is WaitForSeconds) return Time.time < ((WaitForSeconds)m_pWaitingOn).m_fUntil;
            if (m_pWaitingOn is Coroutine) return !((Coroutine)m_pWaitingOn).m_bDone;
            if (m_pWaitingOn is AsyncOperation) return !((AsyncOperation)m_pWaitingOn).isDone;
            return false;
        }

        internal void Step()
        {
            m_iFrame = Engine.FrameCount;
            if (m_bDone || Waiting()) return;
            while (m_pStack.Count > 0)
            {
                IEnumerator top = m_pStack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogError(e); Stop(); return; }
                if (!more) { m_pStack.Pop(); continue; }
                m_pWaitingOn = top.Current;
                if (m_pWaitingOn is IEnumerator) { m_pStack.Push((IEnumerator)m_pWaitingOn); m_pWaitingOn = null; continue; }
                if (m_pWaitingOn is WaitForSeconds) ((WaitForSeconds)m_pWaitingOn).Begin();
                if (m_pWaitingOn is WaitForEndOfFrame) { m_pWaitingOn = null; Engine.AtEndOfFrame(EndOfFrame); }
                if (!Waiting() && (m_pWaitingOn is Coroutine || m_pWaitingOn is AsyncOperation)) continue;
                return;
            }
            Stop();
        }

        void EndOfFrame() { if (!m_bDone && m_pOwner) Step(); }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        readonly float m_fSeconds;
        internal float m_fUntil;
        public WaitForSeconds(float seconds) { m_fSeconds = seconds; }
        internal void Begin() { m_fUntil = Time.time + m_fSeconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_bDone;
        internal Action m_pActivate;
        public bool isDone { get { return m_bDone; } }
        /// Like the engine's, it stops at 0.9 until the load is activated.
        public float progress { get { return m_bDone ? 1f : 0.9f; } }
        /// <summary>
        /// Stored but never read, unlike Unity, which uses it to order background loads.
        /// </summary>
        public int priority { get; set; }
        internal void Complete()
        {
            if (m_bDone) return;
            if (m_pActivate != null) m_pActivate();
            m_bDone = true;
        }
    }
}
