/*
 * Relays input and game events to Lua. uGUI clicks, EasyTouch gestures, Rigidbody2D drag callbacks
 * and custom path, change and flip events each become a Notify call on the LuaNotifier found on
 * m_Root. Each call passes a string key naming the event and a DynamicDictionary holding its
 * details. Every handler first resolves the notifier through the cached luaBehaviour property and
 * does nothing when none is found. Awake points m_Root at this object when it is left empty, so
 * handlers depend on Awake having run before the first event arrives.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class LuaEventNotifier : MonoBehaviour {
    /// <summary>
    /// Object whose LuaNotifier receives the events; Awake fills it with this object's own
    /// transform when it is unset in the Inspector.
    /// </summary>
    public Transform m_Root;

    LuaNotifier m_luaBehaviour;
    /// <summary>
    /// Looks the notifier up on first use and caches it; while m_Root carries no LuaNotifier the
    /// cache stays null, so every event repeats the GetComponent call.
    /// </summary>
    LuaNotifier luaBehaviour { get { if (m_luaBehaviour == null) m_luaBehaviour = m_Root.GetComponent<LuaNotifier>(); return m_luaBehaviour; } }

    void Awake()
    {
        if (m_Root == null) {
            m_Root = transform;
        }
    }

    /// <summary>
    /// Handler for an EventSystem trigger; only pointerPress is forwarded, under a different key
    /// from the string overload below so Lua can tell the two click sources apart.
    /// </summary>
    public void On_Click(BaseEventData eventData) {
        if (luaBehaviour == null) return;
        // The next line dereferences the cast result, so the caller has to pass a PointerEventData
        // here.
        var pointerEventData = eventData as PointerEventData;
        var _eventData = new DynamicDictionary();
        _eventData.set("pointerPress", pointerEventData.pointerPress);

        luaBehaviour.Notify("KEY_EVENT_ONCLICK", _eventData);
    }

    /// <summary>
    /// Click with a caller-supplied name; no pointer data comes with it, so the object currently
    /// selected in the EventSystem is sent as pointerPress.
    /// </summary>
    public void On_Click(string name) {
        if (luaBehaviour == null) return;
        var _eventData = new DynamicDictionary();
        _eventData.set("name", name);
        _eventData.set("pointerPress", UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);

        luaBehaviour.Notify("KEY_UIEVENT_ONCLICK", _eventData);
    }

    public void On_DragStart(Gesture gesture) {
        if (luaBehaviour == null) return;
        // Projects the touch into world space, using the picked object's position as reference
        // when the gesture hit something and 0 otherwise; every EasyTouch handler below repeats
        // this rule, so Lua always receives touchPoint computed the same way.
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("touchPoint", touchPoint);

        luaBehaviour.Notify("KEY_EASYTOUCH_ONDRAGSTART", _eventData);
    }

    /// <summary>
    /// Drag callback that already carries a world-space position, so no projection is needed; the
    /// body's GameObject fills pickedObject so Lua reads the same field names as in the EasyTouch
    /// payloads, while the P2DEXT key prefix keeps the two sources apart.
    /// </summary>
    public void On_DragStart(Rigidbody2D body, Vector2 worldPosition) {
        if (luaBehaviour == null) return;
        // Widening a Vector2 sets z to 0, e.g. (3, 4) becomes (3, 4, 0).
        var touchPoint = (Vector3)worldPosition;

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", body.gameObject);
        _eventData.set("touchPoint", touchPoint);

        luaBehaviour.Notify("KEY_P2DEXT_ONDRAGSTART", _eventData);
    }

    /// <summary>
    /// Fires for each drag update between On_DragStart and On_DragEnd; the payload matches the
    /// start event and only the key changes.
    /// </summary>
    public void On_Drag(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("touchPoint", touchPoint);

        luaBehaviour.Notify("KEY_EASYTOUCH_ONDRAG", _eventData);
    }

    /// <summary>
    /// Per-update counterpart of the Rigidbody2D drag start, with the same payload shape.
    /// </summary>
    public void On_Drag(Rigidbody2D body, Vector2 worldPosition) {
        if (luaBehaviour == null) return;
        var touchPoint = (Vector3)worldPosition;

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", body.gameObject);
        _eventData.set("touchPoint", touchPoint);

        luaBehaviour.Notify("KEY_P2DEXT_ONDRAG", _eventData);
    }

    /// <summary>
    /// Closes an EasyTouch drag, and Lua receives the last touch position projected as in
    /// On_DragStart.
    /// </summary>
    public void On_DragEnd(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("touchPoint", touchPoint);

        luaBehaviour.Notify("KEY_EASYTOUCH_ONDRAGEND", _eventData);
    }

    /// <summary>
    /// Closes a Rigidbody2D drag with its final world position.
    /// </summary>
    public void On_DragEnd(Rigidbody2D body, Vector2 worldPosition) {
        if (luaBehaviour == null) return;
        var touchPoint = (Vector3)worldPosition;

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", body.gameObject);
        _eventData.set("touchPoint", touchPoint);

        luaBehaviour.Notify("KEY_P2DEXT_ONDRAGEND", _eventData);
    }

    /// <summary>
    /// Swipe payloads add the gesture's deltaPosition and swipeVector to the drag fields, passed on
    /// as EasyTouch reports them.
    /// </summary>
    public void On_SwipeStart(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("touchPoint", touchPoint);
        _eventData.set("deltaPosition", gesture.deltaPosition);
        _eventData.set("swipeVector", gesture.swipeVector);
        
        luaBehaviour.Notify("KEY_EASYTOUCH_ONSWIPESTART", _eventData);
    }

    public void On_Swipe(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("touchPoint", touchPoint);
        _eventData.set("deltaPosition", gesture.deltaPosition);
        _eventData.set("swipeVector", gesture.swipeVector);
        
        luaBehaviour.Notify("KEY_EASYTOUCH_ONSWIPE", _eventData);
    }

    public void On_SwipeEnd(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("touchPoint", touchPoint);
        _eventData.set("deltaPosition", gesture.deltaPosition);
        _eventData.set("swipeVector", gesture.swipeVector);
        
        luaBehaviour.Notify("KEY_EASYTOUCH_ONSWIPEEND", _eventData);
    }

    /// <summary>
    /// Touch payloads add pickedUIElement to the drag fields; start, down and up differ only in
    /// their key.
    /// </summary>
    public void On_TouchStart(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("pickedUIElement", gesture.pickedUIElement);//是否点击在UI上
        _eventData.set("touchPoint", touchPoint);
        
        luaBehaviour.Notify("KEY_EASYTOUCH_ONTOUCHSTART", _eventData);
    }

    public void On_TouchDown(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("pickedUIElement", gesture.pickedUIElement);//是否点击在UI上
        _eventData.set("touchPoint", touchPoint);
        
        luaBehaviour.Notify("KEY_EASYTOUCH_ONTOUCHDOWN", _eventData);
    }

    public void On_TouchUp(Gesture gesture) {
        if (luaBehaviour == null) return;
        Vector3 touchPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

        var _eventData = new DynamicDictionary();
        _eventData.set("pickedObject", gesture.pickedObject);
        _eventData.set("pickedUIElement", gesture.pickedUIElement);//是否点击在UI上
        _eventData.set("touchPoint", touchPoint);
        
        luaBehaviour.Notify("KEY_EASYTOUCH_ONTOUCHUP", _eventData);
    }

    /// <summary>
    /// Wraps the list under "path" so Lua gets a dictionary, as with every other event, instead of
    /// a bare list.
    /// </summary>
    public void On_FindPath(DynamicList dynamicList) {
        if (luaBehaviour == null) return;
        var _eventData = new DynamicDictionary();
        _eventData.set("path", dynamicList);
        luaBehaviour.Notify("KEY_CUSTOM_ONFINDPATH", _eventData);
    }

    /// <summary>
    /// Passes the caller's dictionary straight through as the payload, so its keys are whatever the
    /// sender set and no fields are added here.
    /// </summary>
    public void On_Changed(DynamicDictionary eventArgs)
    {
        if(luaBehaviour == null) return;
        luaBehaviour.Notify("KEY_CUSTOM_ONCHANGED", eventArgs);
    }

    /// <summary>
    /// Carries no data, but an empty DynamicDictionary is sent rather than null so this Notify call
    /// has the same shape as the others.
    /// </summary>
    public void On_Flip() {
        if (luaBehaviour == null) return;
        var _eventData = new DynamicDictionary();
        luaBehaviour.Notify("KEY_CUSTOM_ONFLIP", _eventData);
    }
}
