// Stand-in for UnityEngine.EventSystems: UIBehaviour, the EventSystem, pointer event data, the pointer handler interfaces (called by whoever simulates the pointer)
// and the EventTrigger a scene binds press and release handlers with.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> enabledSystems = new List<EventSystem>();

        /// <summary>The first enabled EventSystem, or null (a scene holds one, as in Unity).</summary>
        public static EventSystem current
        {
            get { enabledSystems.RemoveAll(e => e == null); return enabledSystems.Count > 0 ? enabledSystems[0] : null; }
            set { enabledSystems.Remove(value); if (value != null) enabledSystems.Insert(0, value); }
        }

        /// <summary>Stand-in only: what IsPointerOverGameObject reports; false until set.</summary>
        public bool pointerOverGameObject { get; set; }

        public bool IsPointerOverGameObject() { return pointerOverGameObject; }
        public bool IsPointerOverGameObject(int pointerId) { return pointerOverGameObject; }

        protected override void OnEnable() { enabledSystems.Add(this); }
        protected override void OnDisable() { enabledSystems.Remove(this); }
    }

    public class BaseEventData
    {
        /// <summary>
        /// The event system is dropped in this stub, unlike Unity, where the event data keeps it
        /// for its input module and selected object.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick }

    /// <summary>Calls the callbacks of its entries for the pointer presses and releases it receives.</summary>
    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        [System.Serializable] public class TriggerEvent : UnityEvent<BaseEventData> { }
        [System.Serializable] public class Entry { public EventTriggerType eventID; public TriggerEvent callback = new TriggerEvent(); }

        public List<Entry> triggers = new List<Entry>();

        /// <summary>
        /// In this stub only presses and releases reach the entries, unlike Unity, whose
        /// EventTrigger also passes enter, exit, click and other pointer events to matching
        /// entries.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
        public void OnPointerUp(PointerEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }

        void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry entry in triggers) if (entry.eventID == id) entry.callback.Invoke(eventData);
        }
    }
}
