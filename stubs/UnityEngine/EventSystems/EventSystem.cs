// Stand-in for UnityEngine.EventSystems: EventSystem (current, selected object), event data (BaseEventData, PointerEventData, AxisEventData),
// the handler interfaces, EventTrigger, UIBehaviour and ExecuteEvents (which calls a handler interface on a GameObject's components — a host or test uses it to "click").
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }
    public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface IMoveHandler : IEventSystemHandler { void OnMove(AxisEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }
    public interface ICancelHandler : IEventSystemHandler { void OnCancel(BaseEventData eventData); }

    public enum EventTriggerType
    {
        PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6, Scroll = 7, UpdateSelected = 8,
        Select = 9, Deselect = 10, Move = 11, InitializePotentialDrag = 12, BeginDrag = 13, EndDrag = 14, Submit = 15, Cancel = 16
    }

    public abstract class AbstractEventData
    {
        protected bool m_Used;
        public virtual bool used { get { return m_Used; } }
        public virtual void Reset() { m_Used = false; }
        public virtual void Use() { m_Used = true; }
    }
    public class BaseEventData : AbstractEventData
    {
        readonly EventSystem system;
        public BaseEventData(EventSystem eventSystem) { system = eventSystem; }
        public GameObject selectedObject { get { return system == null ? null : system.currentSelectedGameObject; } set { if (system != null) system.SetSelectedGameObject(value, this); } }
    }
    public class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }
    }
    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerEnter { get; set; }
        public GameObject lastPress { get; private set; }
        GameObject press;
        public GameObject pointerPress { get { return press; } set { if (press != value) { lastPress = press; press = value; } } }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public InputButton button { get; set; }
    }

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
        static readonly List<EventSystem> systems = new List<EventSystem>();
        GameObject selected;
        public static EventSystem current
        {
            // Systems register in Awake and leave only in OnDestroy, so a disabled system stays
            // listed and is returned when no listed system is active and enabled. Unity adds and
            // removes them in OnEnable and OnDisable, so its current is null when none is enabled.
            get { systems.RemoveAll(s => s == null); return systems.FirstOrDefault(s => s.isActiveAndEnabled) ?? systems.FirstOrDefault(); }
            set { if (value != null) { systems.Remove(value); systems.Insert(0, value); } }
        }
        public GameObject currentSelectedGameObject { get { return selected; } }
        public GameObject lastSelectedGameObject { get; private set; }
        public bool alreadySelecting { get; private set; }
        /// <summary>
        /// Always true in this stub, whereas Unity's value follows application focus.
        /// </summary>
        public bool isFocused { get { return true; } }
        protected override void Awake() { systems.Add(this); }
        protected override void OnDestroy() { systems.Remove(this); }
        public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }
        public void SetSelectedGameObject(GameObject go, BaseEventData pointer)
        {
            // Unity logs an error and returns when a selection is already in progress. This stub
            // never checks alreadySelecting, so a select or deselect handler that selects again
            // re-enters this method.
            if (go == selected) return;
            alreadySelecting = true;
            ExecuteEvents.Execute<IDeselectHandler>(selected, pointer, (h, d) => h.OnDeselect(d));
            lastSelectedGameObject = selected;
            selected = go;
            ExecuteEvents.Execute<ISelectHandler>(selected, pointer, (h, d) => h.OnSelect(d));
            alreadySelecting = false;
        }
    }

    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler,
        IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IDropHandler, IScrollHandler, IUpdateSelectedHandler,
        ISelectHandler, IDeselectHandler, IMoveHandler, ISubmitHandler, ICancelHandler
    {
        [Serializable] public class TriggerEvent : UnityEvent<BaseEventData> { }
        [Serializable] public class Entry { public EventTriggerType eventID = EventTriggerType.PointerClick; public TriggerEvent callback = new TriggerEvent(); }
        List<Entry> m_Delegates;
        public List<Entry> triggers { get { if (m_Delegates == null) m_Delegates = new List<Entry>(); return m_Delegates; } set { m_Delegates = value; } }
        void Fire(EventTriggerType id, BaseEventData d) { foreach (var e in triggers.ToArray()) if (e.eventID == id && e.callback != null) e.callback.Invoke(d); }
        public virtual void OnPointerEnter(PointerEventData d) { Fire(EventTriggerType.PointerEnter, d); }
        public virtual void OnPointerExit(PointerEventData d) { Fire(EventTriggerType.PointerExit, d); }
        public virtual void OnPointerDown(PointerEventData d) { Fire(EventTriggerType.PointerDown, d); }
        public virtual void OnPointerUp(PointerEventData d) { Fire(EventTriggerType.PointerUp, d); }
        public virtual void OnPointerClick(PointerEventData d) { Fire(EventTriggerType.PointerClick, d); }
        public virtual void OnInitializePotentialDrag(PointerEventData d) { Fire(EventTriggerType.InitializePotentialDrag, d); }
        public virtual void OnBeginDrag(PointerEventData d) { Fire(EventTriggerType.BeginDrag, d); }
        public virtual void OnDrag(PointerEventData d) { Fire(EventTriggerType.Drag, d); }
        public virtual void OnEndDrag(PointerEventData d) { Fire(EventTriggerType.EndDrag, d); }
        public virtual void OnDrop(PointerEventData d) { Fire(EventTriggerType.Drop, d); }
        public virtual void OnScroll(PointerEventData d) { Fire(EventTriggerType.Scroll, d); }
        public virtual void OnUpdateSelected(BaseEventData d) { Fire(EventTriggerType.UpdateSelected, d); }
        public virtual void OnSelect(BaseEventData d) { Fire(EventTriggerType.Select, d); }
        public virtual void OnDeselect(BaseEventData d) { Fire(EventTriggerType.Deselect, d); }
        public virtual void OnMove(AxisEventData d) { Fire(EventTriggerType.Move, d); }
        public virtual void OnSubmit(BaseEventData d) { Fire(EventTriggerType.Submit, d); }
        public virtual void OnCancel(BaseEventData d) { Fire(EventTriggerType.Cancel, d); }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, d) => h.OnPointerClick((PointerEventData)d); } }

        /// <summary>Calls the handler on every active, enabled component of target implementing T; returns whether one was found.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null) return false;
            bool any = false;
            foreach (var c in target.GetComponents<Component>())
            {
                if (!(c is T)) continue;
                var b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                any = true;
                try { functor((T)(object)c, eventData); } catch (Exception e) { Debug.LogException(e); }
            }
            return any;
        }
    }
}
