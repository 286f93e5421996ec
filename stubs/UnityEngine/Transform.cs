// Stand-in for Unity's Transform and RectTransform: the parent/child hierarchy, paths and positions.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_pParent;
        internal List<Transform> m_pChildren = new List<Transform>();
        Vector3 m_vLocalPosition;
        Quaternion m_qLocalRotation = Quaternion.identity;
        Vector3 m_vLocalScale = Vector3.one;

        internal void CopyFrom(Transform t)
        {
            m_pParent = t.m_pParent;
            m_pChildren = t.m_pChildren;
            foreach (Transform child in m_pChildren) child.m_pParent = this;
            if (m_pParent != null) m_pParent.m_pChildren[m_pParent.m_pChildren.IndexOf(t)] = this;
            m_vLocalPosition = t.m_vLocalPosition;
            m_qLocalRotation = t.m_qLocalRotation;
            m_vLocalScale = t.m_vLocalScale;
        }

        public Vector3 localPosition { get { return m_vLocalPosition; } set { m_vLocalPosition = value; } }
        public Vector3 localScale { get { return m_vLocalScale; } set { m_vLocalScale = value; } }
        public Vector3 position
        {
            get { return m_pParent != null ? m_pParent.TransformPoint(m_vLocalPosition) : m_vLocalPosition; }
            set { m_vLocalPosition = m_pParent != null ? m_pParent.InverseTransformPoint(value) : value; }
        }
        public Quaternion rotation
        {
            get { return m_pParent != null ? m_pParent.rotation * m_qLocalRotation : m_qLocalRotation; }
            set { m_qLocalRotation = m_pParent != null ? Quaternion.Inverse(m_pParent.rotation) * value : value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 r = m_vLocalPosition + m_qLocalRotation * Vector3.Scale(m_vLocalScale, p);
            return m_pParent != null ? m_pParent.TransformPoint(r) : r;
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_pParent != null) p = m_pParent.InverseTransformPoint(p);
            Vector3 q = Quaternion.Inverse(m_qLocalRotation) * (p - m_vLocalPosition);
            return new Vector3(Div(q.x, m_vLocalScale.x), Div(q.y, m_vLocalScale.y), Div(q.z, m_vLocalScale.z));
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Transform parent { get { return m_pParent; } set { SetParent(value); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            if (m_pParent != null) m_pParent.m_pChildren.Remove(this);
            m_pParent = p;
            if (p != null) p.m_pChildren.Add(this);
            if (worldPositionStays) { position = world; rotation = worldRotation; }
            if (wasActive != gameObject.activeInHierarchy) Engine.ActivationChanged(gameObject, !wasActive);
        }
        public Transform root { get { return m_pParent != null ? m_pParent.root : this; } }
        public int childCount { get { return m_pChildren.Count; } }
        public Transform GetChild(int index) { return m_pChildren[index]; }
        public void SetAsFirstSibling() { if (m_pParent != null) { m_pParent.m_pChildren.Remove(this); m_pParent.m_pChildren.Insert(0, this); } }

        /// Finds a child by name, or a descendant by a path such as "A/B"; inactive children count too.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.m_pChildren) if (child.name == part) { next = child; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public IEnumerator GetEnumerator() { return new List<Transform>(m_pChildren).GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// In Unity anchoredPosition is measured from the anchors and pivot; here it is simply the
        /// x and y of localPosition.
        /// </summary>
        public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        /// <summary>
        /// In Unity, setting offsetMin or offsetMax also changes sizeDelta and anchoredPosition;
        /// here these are independent stored values.
        /// </summary>
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public Vector2 pivot { get; set; }
        /// <summary>
        /// In Unity, rect also depends on the anchors and the parent's size; here it comes from
        /// sizeDelta and pivot alone.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y); } }
    }
}
