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

    public enum MoveDirection { Left = 0, Up = 1, Right = 2, Down = 3, None = 4 }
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
        public BaseInputModule currentInputModule { get { return system == null ? null : system.currentInputModule; } }
        public GameObject selectedObject { get { return system == null ? null : system.currentSelectedGameObject; } set { if (system != null) system.SetSelectedGameObject(value, this); } }
    }
    public class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 moveVector { get; set; }
        public MoveDirection moveDir { get; set; }
    }
    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
        public BaseRaycaster module;
        public float distance, index;
        public int depth, sortingLayer, sortingOrder, displayIndex;
        public Vector3 worldPosition, worldNormal;
        public Vector2 screenPosition;
        public bool isValid { get { return gameObject != null; } }
        public void Clear() { this = default(RaycastResult); }
    }
    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public enum FramePressState { Pressed = 0, Released = 1, PressedAndReleased = 2, NotChanged = 3 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerEnter { get; set; }
        public GameObject lastPress { get; private set; }
        GameObject press;
        public GameObject pointerPress { get { return press; } set { if (press != value) { lastPress = press; press = value; } } }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject pointerClick { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public List<GameObject> hovered = new List<GameObject>();
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector3 worldPosition { get; set; }
        public Vector3 worldNormal { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool useDragThreshold { get; set; } = true;
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public Camera enterEventCamera { get { return null; } }
        public Camera pressEventCamera { get { return null; } }
        public bool IsPointerMoving() { return delta.sqrMagnitude > 0; }
        public bool IsScrolling() { return scrollDelta.sqrMagnitude > 0; }
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
        protected virtual void OnRectTransformDimensionsChange() { }
        protected virtual void OnBeforeTransformParentChanged() { }
        protected virtual void OnTransformParentChanged() { }
        protected virtual void OnDidApplyAnimationProperties() { }
        protected virtual void OnCanvasGroupChanged() { }
        protected virtual void OnCanvasHierarchyChanged() { }
        public bool IsDestroyed() { return this == null; }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
        public virtual void Process() { }
        public virtual bool IsPointerOverGameObject(int pointerId) { return false; }
        public BaseInput input { get { return null; } }
    }
    public class BaseInput : UIBehaviour { }
    public class PointerInputModule : BaseInputModule { }
    public class StandaloneInputModule : PointerInputModule
    {
        public string horizontalAxis { get; set; } = "Horizontal";
        public string verticalAxis { get; set; } = "Vertical";
        public string submitButton { get; set; } = "Submit";
        public string cancelButton { get; set; } = "Cancel";
    }
    public class TouchInputModule : PointerInputModule { }
    public abstract class BaseRaycaster : UIBehaviour
    {
        public virtual Camera eventCamera { get { return null; } }
        public virtual void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }
    public class PhysicsRaycaster : BaseRaycaster { public LayerMask eventMask { get; set; } = -1; }
    public class Physics2DRaycaster : PhysicsRaycaster { }

    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> systems = new List<EventSystem>();
        GameObject selected;
        public static EventSystem current
        {
            get { systems.RemoveAll(s => s == null); return systems.FirstOrDefault(s => s.isActiveAndEnabled) ?? systems.FirstOrDefault(); }
            set { if (value != null) { systems.Remove(value); systems.Insert(0, value); } }
        }
        public bool sendNavigationEvents { get; set; } = true;
        public int pixelDragThreshold { get; set; } = 10;
        public GameObject firstSelectedGameObject { get; set; }
        public GameObject currentSelectedGameObject { get { return selected; } }
        public GameObject lastSelectedGameObject { get; private set; }
        public bool alreadySelecting { get; private set; }
        public BaseInputModule currentInputModule { get { return GetComponent<BaseInputModule>(); } }
        public bool isFocused { get { return true; } }
        /// <summary>Stand-in: what IsPointerOverGameObject answers (a test may set it).</summary>
        public bool PointerOverGameObject { get; set; }
        protected override void Awake() { systems.Add(this); }
        protected override void OnDestroy() { systems.Remove(this); }
        public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }
        public void SetSelectedGameObject(GameObject go, BaseEventData pointer)
        {
            if (go == selected) return;
            alreadySelecting = true;
            ExecuteEvents.Execute<IDeselectHandler>(selected, pointer, (h, d) => h.OnDeselect(d));
            lastSelectedGameObject = selected;
            selected = go;
            ExecuteEvents.Execute<ISelectHandler>(selected, pointer, (h, d) => h.OnSelect(d));
            alreadySelecting = false;
        }
        public bool IsPointerOverGameObject() { return PointerOverGameObject; }
        public bool IsPointerOverGameObject(int pointerId) { return PointerOverGameObject; }
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) { raycastResults.Clear(); }
        public void UpdateModules() { }
    }

    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler,
        IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IDropHandler, IScrollHandler, IUpdateSelectedHandler,
        ISelectHandler, IDeselectHandler, IMoveHandler, ISubmitHandler, ICancelHandler
    {
        [Serializable] public class TriggerEvent : UnityEvent<BaseEventData> { }
        [Serializable] public class Entry { public EventTriggerType eventID = EventTriggerType.PointerClick; public TriggerEvent callback = new TriggerEvent(); }
        List<Entry> m_Delegates;
        public List<Entry> triggers { get { if (m_Delegates == null) m_Delegates = new List<Entry>(); return m_Delegates; } set { m_Delegates = value; } }
        [Obsolete] public List<Entry> delegates { get { return triggers; } set { triggers = value; } }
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
        public static T ValidateEventData<T>(BaseEventData data) where T : class { return data as T; }
        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get { return (h, d) => h.OnPointerEnter((PointerEventData)d); } }
        public static EventFunction<IPointerExitHandler> pointerExitHandler { get { return (h, d) => h.OnPointerExit((PointerEventData)d); } }
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, d) => h.OnPointerDown((PointerEventData)d); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, d) => h.OnPointerUp((PointerEventData)d); } }
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, d) => h.OnPointerClick((PointerEventData)d); } }
        public static EventFunction<IInitializePotentialDragHandler> initializePotentialDrag { get { return (h, d) => h.OnInitializePotentialDrag((PointerEventData)d); } }
        public static EventFunction<IBeginDragHandler> beginDragHandler { get { return (h, d) => h.OnBeginDrag((PointerEventData)d); } }
        public static EventFunction<IDragHandler> dragHandler { get { return (h, d) => h.OnDrag((PointerEventData)d); } }
        public static EventFunction<IEndDragHandler> endDragHandler { get { return (h, d) => h.OnEndDrag((PointerEventData)d); } }
        public static EventFunction<IDropHandler> dropHandler { get { return (h, d) => h.OnDrop((PointerEventData)d); } }
        public static EventFunction<IScrollHandler> scrollHandler { get { return (h, d) => h.OnScroll((PointerEventData)d); } }
        public static EventFunction<IUpdateSelectedHandler> updateSelectedHandler { get { return (h, d) => h.OnUpdateSelected(d); } }
        public static EventFunction<ISelectHandler> selectHandler { get { return (h, d) => h.OnSelect(d); } }
        public static EventFunction<IDeselectHandler> deselectHandler { get { return (h, d) => h.OnDeselect(d); } }
        public static EventFunction<IMoveHandler> moveHandler { get { return (h, d) => h.OnMove((AxisEventData)d); } }
        public static EventFunction<ISubmitHandler> submitHandler { get { return (h, d) => h.OnSubmit(d); } }
        public static EventFunction<ICancelHandler> cancelHandler { get { return (h, d) => h.OnCancel(d); } }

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
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            for (var t = root == null ? null : root.transform; t != null; t = t.parent)
                if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
            return null;
        }
        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler { return go != null && go.GetComponents<Component>().Any(c => c is T); }
        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (var t = root == null ? null : root.transform; t != null; t = t.parent) if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
            return null;
        }
    }
}
