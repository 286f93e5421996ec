// Stand-in for UnityEngine.EventSystems: the event system with its selected object, and the input modules'
// settings. No pointer or device events are raised.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }
    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
    }

    public interface ISelectHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler { void OnDeselect(BaseEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    /// EventSystem.current is the last enabled one. Selecting an object sends OnDeselect to the old one's
    /// handlers and OnSelect to the new one's.
    public class EventSystem : UIBehaviour
    {
        static EventSystem s_pCurrent;
        GameObject m_pSelected;
        public bool sendNavigationEvents = true;

        public static EventSystem current { get { return s_pCurrent ? s_pCurrent : null; } set { s_pCurrent = value; } }
        public GameObject currentSelectedGameObject { get { return m_pSelected ? m_pSelected : null; } }

        void OnEnable() { s_pCurrent = this; }
        void OnDisable() { if (s_pCurrent == this) s_pCurrent = null; }

        public void SetSelectedGameObject(GameObject selected)
        {
            if (m_pSelected == selected) return;
            BaseEventData data = new BaseEventData(this);
            if (m_pSelected) foreach (IDeselectHandler h in m_pSelected.GetComponents<IDeselectHandler>()) h.OnDeselect(data);
            m_pSelected = selected;
            if (selected) foreach (ISelectHandler h in selected.GetComponents<ISelectHandler>()) h.OnSelect(data);
        }
        /// <summary>
        /// Always false, whereas Unity reports whether the pointer is over a UI object.
        /// </summary>
        public bool IsPointerOverGameObject() { return false; }
        public bool IsPointerOverGameObject(int pointerId) { return false; }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
        protected EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }
        /// <summary>
        /// Does nothing here, whereas Unity's StandaloneInputModule overrides Process to send move,
        /// submit and cancel events each frame. The Send methods below likewise send nothing and
        /// return false.
        /// </summary>
        public virtual void Process() { }
    }
    public abstract class PointerInputModule : BaseInputModule { }
    public class StandaloneInputModule : PointerInputModule
    {
        public string horizontalAxis = "Horizontal";
        public string verticalAxis = "Vertical";
        public string submitButton = "Submit";
        public string cancelButton = "Cancel";
        public bool forceModuleActive;

        protected bool SendUpdateEventToSelectedObject() { return false; }
        protected bool SendMoveEventToSelectedObject() { return false; }
        protected bool SendSubmitEventToSelectedObject() { return false; }
    }
}
