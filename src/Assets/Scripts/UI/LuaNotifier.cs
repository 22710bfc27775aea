/*
 * Turns Unity UI, physics, animation, photo and EasyTouch callbacks into keyed events for Lua
 * listeners. Each On_ handler packs its data into a DynamicDictionary under fixed field names and
 * passes it with one of the key constants to Notify, which hands it to the shared emitter. Lua
 * code registers and removes handlers with AddListener and RemoveListener using a key, a function
 * and a table, and Clear runs from OnDestroy. Several handlers share a key with different payload
 * fields, so a listener has to check which fields are present.
 */
using UnityEngine;
using LuaInterface;
using HedgehogTeam.EasyTouch;

public class LuaNotifier : MonoBehaviour
{
    /// <summary>
    /// Event keys listeners subscribe to; each handler below sends under exactly one of them.
    /// </summary>
    public const string KEY_ONCLICK = "KEY_UIEVENT_ONCLICK";
	public const string KEY_ONPOINTERDOWN = "KEY_ONPOINTERDOWN";
	public const string KEY_ONPOINTERUP = "KEY_ONPOINTERUP";
	public const string KEY_ONTRIGGERENTER2D = "KEY_ONTRIGGERENTER2D";
	public const string KEY_ONENDEDIT = "KEY_ONENDEDIT";
	public const string ANIMATION_EVENT = "ANIMATION_EVENT";
	public const string ON_VALUE_CHANGED = "ON_VALUE_CHANGED";
	public const string ON_TAKE_PHOTO_START = "ON_TAKE_PHOTO_START";
	public const string ON_TAKE_PHOTO_END = "ON_TAKE_PHOTO_END";
	public const string ON_REQUEST_AUTHORIZATION = "ON_REQUEST_AUTHORIZATION";
	public const string EASYTOUCH_ONTOUCHSTART = "EASYTOUCH_ONTOUCHSTART";
	public const string EASYTOUCH_ONTOUCHDOWN = "EASYTOUCH_ONTOUCHDOWN";
	public const string EASYTOUCH_ONTOUCHUP = "EASYTOUCH_ONTOUCHUP";
	public const string EASYTOUCH_ONDRAGSTART = "EASYTOUCH_ONDRAGSTART";
	public const string EASYTOUCH_ONDRAG = "EASYTOUCH_ONDRAG";
	public const string EASYTOUCH_ONDRAGEND = "EASYTOUCH_ONDRAGEND";
	public const string EASYTOUCH_ONSWIPEEND = "EASYTOUCH_ONSWIPEEND";
	public const string EASYTOUCH_ONSWIPESTART = "EASYTOUCH_ONSWIPESTART";
	public const string EASYTOUCH_ONSWIPE = "EASYTOUCH_ONSWIPE";
	public const string ON_SELECTED = "ON_SELECTED";
	public const string ON_FIRST_FRAME = "ON_FIRST_FRAME";
	public const string ON_LAST_FRAME = "ON_LAST_FRAME";
	public const string ON_CHANGE = "ON_CHANGE";

    /// <summary>
    /// All listener registration and dispatch for this component goes through this single emitter.
    /// </summary>
    private LuaEventEmitter<LuaListenerItem> emitter = new LuaEventEmitter<LuaListenerItem>();


	#region Interface

    /// <summary>
    /// Only a string arrives here, so pointerPress is taken from the EventSystem's currently
    /// selected object; the payload carries "pointerPress" and "text".
    /// </summary>
    public void On_Click(string text)
    {
        DynamicDictionary dict = new DynamicDictionary();
        dict.set("pointerPress", UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
        dict.set("text", text);
        Notify(KEY_ONCLICK, dict);
    }
    /// <summary>
    /// Expects the PointerEventData of a pointer event; the payload is only "pointerPress".
    /// </summary>
    public void On_Click(UnityEngine.EventSystems.BaseEventData eventData)
    {
        var pointerData = eventData as UnityEngine.EventSystems.PointerEventData;
        DynamicDictionary dict = new DynamicDictionary();
        dict.set("pointerPress", pointerData.pointerPress);
        Notify(KEY_ONCLICK, dict);
    }

    /// <summary>
    /// Sends only an "id" field under the same click key, so click listeners can see three payload
    /// shapes.
    /// </summary>
    public void On_Click(int id)
    {
        DynamicDictionary dict = new DynamicDictionary();
        dict.set("id",id);
        Notify(KEY_ONCLICK, dict);
    }

    /// <summary>
    /// Like the event-data click overload, expects PointerEventData and sends its pointerPress,
    /// here under the pointer-down key.
    /// </summary>
    public void On_PointerDown(UnityEngine.EventSystems.BaseEventData eventData)
    {
        var pointerData = eventData as UnityEngine.EventSystems.PointerEventData;
        DynamicDictionary dict = new DynamicDictionary();
        dict.set("pointerPress", pointerData.pointerPress);
        Notify(KEY_ONPOINTERDOWN, dict);
    }

    public void On_PointerUp(UnityEngine.EventSystems.BaseEventData eventData)
    {
        var pointerData = eventData as UnityEngine.EventSystems.PointerEventData;
        DynamicDictionary dict = new DynamicDictionary();
        dict.set("pointerPress", pointerData.pointerPress);
        Notify(KEY_ONPOINTERUP, dict);
    }

	public void On_TriggerEnter2D(Collider2D other)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("collider2D", other);
		Notify(KEY_ONTRIGGERENTER2D, dict);
	}

	/// <summary>
	/// Sends the InputField object itself rather than its text.
	/// </summary>
	public void On_EndEdit(UnityEngine.UI.InputField input)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("input", input);
		Notify(KEY_ONENDEDIT, dict);
	}

	public void On_AnimationEvent(string eventName)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("eventName", eventName);
		Notify(ANIMATION_EVENT, dict);
	}

	/// <summary>
	/// Sends a Vector2 under ON_VALUE_CHANGED, while On_Change sends a float under ON_CHANGE; both
	/// use the field name "value".
	/// </summary>
	public void On_ValueChanged(Vector2 value)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("value", value);
		Notify(ON_VALUE_CHANGED, dict);
	}

	/// <summary>
	/// Start and end photo events carry only the path string, under separate keys.
	/// </summary>
	public void On_TakePhotoStart(string path)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("path", path);
		Notify(ON_TAKE_PHOTO_START, dict);
	}

	public void On_TakePhotoEnd(string path)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("path", path);
		Notify(ON_TAKE_PHOTO_END, dict);
	}

	public void On_RequestAuthorization(bool success)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("success", success);
		Notify(ON_REQUEST_AUTHORIZATION, dict);
	}

	/// <summary>
	/// When something is picked, the world point is computed from the picked object's position;
	/// otherwise the overload taking 0 is used. The payload holds the picked object and UI element,
	/// that world point and the raw screen position.
	/// </summary>
	public void On_TouchStart(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);
		
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONTOUCHSTART, dict);
	}

	/// <summary>
	/// Same payload and world-point rule as On_TouchStart, under the touch-down key; the touch-up
	/// and drag handlers below repeat it with their own keys.
	/// </summary>
	public void On_TouchDown(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);
		
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONTOUCHDOWN, dict);
	}

	public void On_TouchUp(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);
		
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONTOUCHUP, dict);
	}

	public void On_DragStart(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);
		
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONDRAGSTART, dict);
	}

	public void On_Drag(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);
		
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONDRAG, dict);
	}

	public void On_DragEnd(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);
		
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONDRAGEND, dict);
	}

	/// <summary>
	/// Swipe handlers add deltaPosition and swipeVector to the touch payload.
	/// </summary>
	public void On_SwipeStart(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("deltaPosition", gesture.deltaPosition);
		dict.set("swipeVector", gesture.swipeVector);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONSWIPESTART, dict);
	}

	public void On_Swipe(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);
		
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("deltaPosition", gesture.deltaPosition);
		dict.set("swipeVector", gesture.swipeVector);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONSWIPE, dict);
	}

	public void On_SwipeEnd(Gesture gesture)
	{
		Vector3 worldPoint = gesture.pickedObject != null ? gesture.GetTouchToWorldPoint(gesture.pickedObject.transform.position) : gesture.GetTouchToWorldPoint(0);

		DynamicDictionary dict = new DynamicDictionary();
		dict.set("pickedObject", gesture.pickedObject);
		dict.set("pickedUIElement", gesture.pickedUIElement);
		dict.set("touchPoint", worldPoint);
		dict.set("deltaPosition", gesture.deltaPosition);
		dict.set("swipeVector", gesture.swipeVector);
		dict.set("screenPoint", gesture.position);
		Notify(EASYTOUCH_ONSWIPEEND, dict);
	}

	/// <summary>
	/// Both On_Selected overloads share ON_SELECTED: this one sends "selectedObject" and "message",
	/// the int one sends only "index".
	/// </summary>
	public void On_Selected(GameObject selectedObject, string message)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("selectedObject", selectedObject);
		dict.set("message", message);
		Notify(ON_SELECTED, dict);
	}

	public void On_Selected(int index)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("index", index);
		Notify(ON_SELECTED, dict);
	}

	/// <summary>
	/// First and last frame events pass null args to Notify, so there is no payload.
	/// </summary>
	public void On_FirstFrame()
	{
		Notify(ON_FIRST_FRAME, null);
	}

	public void On_LastFrame()
	{
		Notify(ON_LAST_FRAME, null);
	}

	public void On_Change(float value)
	{
		DynamicDictionary dict = new DynamicDictionary();
		dict.set("value", value);
		Notify(ON_CHANGE, dict);
	}

    #endregion


    #region public methods

    /// <summary>
    /// Registration is delegated to the emitter; RemoveListener takes the same key, function and
    /// table triple.
    /// </summary>
    public void AddListener(string key, LuaFunction luaFunc, LuaTable luaTable)
    {
        emitter.AddListener(key, luaFunc, luaTable);
    }

    public void RemoveListener(string key, LuaFunction luaFunc, LuaTable luaTable)
    {
        emitter.RemoveListener(key, luaFunc, luaTable);
    }

    /// <summary>
    /// Delegates to the emitter with only the table, no key or function.
    /// </summary>
    public void RemoveAllListeners(LuaTable luaTable)
    {
        emitter.RemoveAllListeners(luaTable);
    }

    public void Clear()
    {
        emitter.Clear();
    }

    #endregion


    #region notification

    /// <summary>
    /// Public, so callers other than these handlers can send any key with their own payload.
    /// </summary>
    public void Notify(string key, DynamicDictionary args)
    {
        emitter.Notify(key, args);
    }

    /// <summary>
    /// Clears the emitter whenever the component is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        Clear();
    }
    #endregion


}
