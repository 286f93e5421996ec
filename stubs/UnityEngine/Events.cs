// Stand-in for UnityEngine.Events: an event that calls its listeners in order.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// UnityEvent here calls only listeners added in code; Unity's also calls those set in the
    /// inspector.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> m_pListeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { m_pListeners.Add(call); }
        public void RemoveListener(UnityAction call) { m_pListeners.Remove(call); }
        public void RemoveAllListeners() { m_pListeners.Clear(); }
        public void Invoke() { foreach (UnityAction a in m_pListeners.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> m_pListeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { m_pListeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { m_pListeners.Remove(call); }
        public void RemoveAllListeners() { m_pListeners.Clear(); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_pListeners.ToArray()) a(arg0); }
    }
}
