/*
 * Binds BleManager to Lua as a class derived from Zenlarel.Module. Register declares, in one
 * BeginClass/EndClass pass, each method, the __eq and __tostring metamethods and the read-only
 * fields. Every bound function follows one pattern: check the argument count and types on the Lua
 * stack, call the matching BleManager member, push zero or one result, and turn any exception into
 * a Lua error. Instance methods take the BleManager as the first stack value, so scripts call them
 * with a colon. The event names and Instance are read from the class itself.
 */
using System;
using LuaInterface;

public class BleManagerWrap
{
	/// <summary>
	/// The EVENT_ names, Instance and DeviceNames get a getter and no setter, so Lua reads them as
	/// fields.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BleManager), typeof(Zenlarel.Module));
		L.RegFunction("configTag", new LuaCSFunction(BleManagerWrap.configTag));
		L.RegFunction("okidPadCmd", new LuaCSFunction(BleManagerWrap.okidPadCmd));
		L.RegFunction("MacId", new LuaCSFunction(BleManagerWrap.MacId));
		L.RegFunction("okidsPadString", new LuaCSFunction(BleManagerWrap.okidsPadString));
		L.RegFunction("AddListener", new LuaCSFunction(BleManagerWrap.AddListener));
		L.RegFunction("RemoveListener", new LuaCSFunction(BleManagerWrap.RemoveListener));
		L.RegFunction("RemoveAllListeners", new LuaCSFunction(BleManagerWrap.RemoveAllListeners));
		L.RegFunction("Clear", new LuaCSFunction(BleManagerWrap.Clear));
		L.RegFunction("Notify", new LuaCSFunction(BleManagerWrap.Notify));
		L.RegFunction("__eq", new LuaCSFunction(BleManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("EVENT_BLE_ON_INITED", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_INITED), null);
		L.RegVar("EVENT_BLE_ON_SCANED", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_SCANED), null);
		L.RegVar("EVENT_BLE_ON_CONNECTED", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_CONNECTED), null);
		L.RegVar("EVENT_BLE_ON_CONNECT_FAILED", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_CONNECT_FAILED), null);
		L.RegVar("EVENT_BLE_ON_DISCONNECTED", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_DISCONNECTED), null);
		L.RegVar("EVENT_BLE_ON_CLOSED", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_CLOSED), null);
		L.RegVar("EVENT_BLE_ON_RECEIVED", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_RECEIVED), null);
		L.RegVar("EVENT_BLE_ON_OTHER", new LuaCSFunction(BleManagerWrap.get_EVENT_BLE_ON_OTHER), null);
		L.RegVar("Instance", new LuaCSFunction(BleManagerWrap.get_Instance), null);
		L.RegVar("DeviceNames", new LuaCSFunction(BleManagerWrap.get_DeviceNames), null);
		L.EndClass();
	}
	/// <summary>
	/// Needs exactly two stack values, the BleManager then a string. A wrong count, a self that is
	/// not a BleManager, or a non-string argument raises a Lua error and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int configTag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.configTag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Same shape as configTag: self plus one string, no result pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int okidPadCmd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.okidPadCmd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Self plus one string again; the call returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MacId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.MacId(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Self plus one string; a missing or extra argument fails the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int okidsPadString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.okidsPadString(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Needs exactly four values: self, the event name, a Lua function and a Lua table. A nil in
	/// place of the function or the table fails its check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			obj.AddListener(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Takes the same four values in the same order as AddListener.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			obj.RemoveListener(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Takes self and a table only, with no event name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListeners(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.RemoveAllListeners(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Takes self alone; any extra argument fails the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// The third value must be a DynamicDictionary object coming from C#; a plain Lua table fails
	/// CheckObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Notify(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			BleManager obj = (BleManager)ToLua.CheckObject(L, 1, typeof(BleManager));
			string arg0 = ToLua.CheckString(L, 2);
			DynamicDictionary arg1 = (DynamicDictionary)ToLua.CheckObject(L, 3, typeof(DynamicDictionary));
			obj.Notify(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Bound as __eq. Both sides are cast to UnityEngine.Object, so Unity's equality applies and a
	/// destroyed BleManager compares equal to null. A non-Unity value on either side makes the cast
	/// throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// The event-name getters read nothing from the stack; each pushes one BleManager string
	/// constant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_INITED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_INITED);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_SCANED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_SCANED);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_CONNECTED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_CONNECTED);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_CONNECT_FAILED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_CONNECT_FAILED);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_DISCONNECTED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_DISCONNECTED);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_CLOSED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_CLOSED);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_RECEIVED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_RECEIVED);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_BLE_ON_OTHER(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BleManager.EVENT_BLE_ON_OTHER);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Pushes whatever BleManager.Instance holds at the moment of the read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, BleManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Unlike the methods above, self is read with ToObject and a plain cast rather than
	/// CheckObject. A nil self therefore gets the nil-index message, and a wrong type gets the
	/// cast's message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeviceNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BleManager obj = (BleManager)o;
			DynamicList ret = obj.DeviceNames;
			// The DynamicList goes to Lua through PushObject rather than Push.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeviceNames on a nil value" : e.Message);
		}
	}
}
