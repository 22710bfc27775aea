/*
 * Exposes HuaweiManager to Lua through the ToLua runtime. Register fills a Lua class table with
 * entries that point at the static callbacks below. Each callback reads its arguments off the Lua
 * stack, forwards them to the C# object and pushes any result back. Instance methods expect the
 * manager itself in stack slot 1, so Lua must call them with colon syntax; SendAuthRequest is
 * static and takes no receiver. Every callback turns a thrown exception into a Lua error through
 * toluaL_exception, so the exception does not cross the native boundary.
 */
using System;
using LuaInterface;
using Zenlarel;

public class HuaweiManagerWrap
{
	/// <summary>
	/// Builds the Lua-side class; every entry must be added between BeginClass and EndClass, which
	/// bracket the table being filled.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming Zenlarel.Module as the base type links this class table to the one registered for
		// that base.
		L.BeginClass(typeof(HuaweiManager), typeof(Zenlarel.Module), null);
		L.RegFunction("SendAuthRequest", new LuaCSFunction(HuaweiManagerWrap.SendAuthRequest));
		L.RegFunction("HW_SetMode", new LuaCSFunction(HuaweiManagerWrap.HW_SetMode));
		L.RegFunction("HW_OnAuthorized", new LuaCSFunction(HuaweiManagerWrap.HW_OnAuthorized));
		L.RegFunction("GetAccessToken", new LuaCSFunction(HuaweiManagerWrap.GetAccessToken));
		L.RegFunction("GetUserInfo", new LuaCSFunction(HuaweiManagerWrap.GetUserInfo));
		L.RegFunction("HXPaySucessful", new LuaCSFunction(HuaweiManagerWrap.HXPaySucessful));
		L.RegFunction("HXTVPLoginSucessful", new LuaCSFunction(HuaweiManagerWrap.HXTVPLoginSucessful));
		L.RegFunction("HXTVInfo", new LuaCSFunction(HuaweiManagerWrap.HXTVInfo));
		L.RegFunction("HXPayFailed", new LuaCSFunction(HuaweiManagerWrap.HXPayFailed));
		L.RegFunction("deleteReqestId", new LuaCSFunction(HuaweiManagerWrap.deleteReqestId));
		L.RegFunction("HXRestoreRequest", new LuaCSFunction(HuaweiManagerWrap.HXRestoreRequest));
		L.RegFunction("HXRequestId", new LuaCSFunction(HuaweiManagerWrap.HXRequestId));
		L.RegFunction("AddListener", new LuaCSFunction(HuaweiManagerWrap.AddListener));
		L.RegFunction("RemoveListener", new LuaCSFunction(HuaweiManagerWrap.RemoveListener));
		L.RegFunction("RemoveAllListeners", new LuaCSFunction(HuaweiManagerWrap.RemoveAllListeners));
		L.RegFunction("Clear", new LuaCSFunction(HuaweiManagerWrap.Clear));
		L.RegFunction("Notify", new LuaCSFunction(HuaweiManagerWrap.Notify));
		L.RegFunction("GetBluetoothstate", new LuaCSFunction(HuaweiManagerWrap.GetBluetoothstate));
		// Binding __eq makes Lua's == on two manager userdata run op_Equality rather than compare
		// raw identity.
		L.RegFunction("__eq", new LuaCSFunction(HuaweiManagerWrap.op_Equality));
		// Binding __tostring lets tostring(manager) in Lua produce text through ToLua's shared
		// converter.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// These fields get a getter and a null setter, so Lua can read them but not assign them.
		L.RegVar("ON_HW_AUTHORIZED", new LuaCSFunction(HuaweiManagerWrap.get_ON_HW_AUTHORIZED), null);
		L.RegVar("ON_HW_GET_ACCESS_TOKEN", new LuaCSFunction(HuaweiManagerWrap.get_ON_HW_GET_ACCESS_TOKEN), null);
		L.RegVar("ON_HW_GET_USER_INFO", new LuaCSFunction(HuaweiManagerWrap.get_ON_HW_GET_USER_INFO), null);
		L.RegVar("IS_HW_ACCESS_TOKEN_VALID", new LuaCSFunction(HuaweiManagerWrap.get_IS_HW_ACCESS_TOKEN_VALID), null);
		L.RegVar("ON_HW_REFRESH_TOKEN", new LuaCSFunction(HuaweiManagerWrap.get_ON_HW_REFRESH_TOKEN), null);
		L.RegVar("ON_AsynDownloadSUCCESS", new LuaCSFunction(HuaweiManagerWrap.get_ON_AsynDownloadSUCCESS), null);
		L.RegVar("ON_PAYSUCCESS", new LuaCSFunction(HuaweiManagerWrap.get_ON_PAYSUCCESS), null);
		L.RegVar("ON_PAYFAILED", new LuaCSFunction(HuaweiManagerWrap.get_ON_PAYFAILED), null);
		L.RegVar("ON_Longin", new LuaCSFunction(HuaweiManagerWrap.get_ON_Longin), null);
		L.RegVar("ON_Info", new LuaCSFunction(HuaweiManagerWrap.get_ON_Info), null);
		// Lua numbers are doubles, so the constants are registered as 0.0, 100500.0 and so on.
		// ERROR_NONE and MODE_HW_NORMAL both hold 0 but stay separate names.
		L.RegConstant("ERROR_NONE", 0.0);
		L.RegConstant("ERROR_NETWORK_UNREACHABLE", 100500.0);
		L.RegConstant("ERROR_REQUEST", 100501.0);
		L.RegConstant("ERROR_HTTP_STATUS", 100503.0);
		L.RegConstant("MODE_HW_NORMAL", 0.0);
		// Instance is registered as a getter rather than a constant, so every read in Lua runs
		// get_Instance again and sees the current value.
		L.RegVar("Instance", new LuaCSFunction(HuaweiManagerWrap.get_Instance), null);
		L.EndClass();
	}
	/// <summary>
	/// The attribute lets this static method be handed to native Lua code under ahead-of-time
	/// compilation such as IL2CPP. The int returned is the number of values pushed for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendAuthRequest(System.IntPtr L)
	{
		try
		{
			// Exactly zero arguments are accepted. A colon call HuaweiManager:SendAuthRequest()
			// would pass the class table as argument 1, giving a count of 1 and a Lua error.
			ToLua.CheckArgsCount(L, 0);
			HuaweiManager.SendAuthRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HW_SetMode(System.IntPtr L)
	{
		try
		{
			// The count includes the receiver: obj:HW_SetMode("x") puts obj in slot 1 and "x" in
			// slot 2, giving 2. A dot call that leaves out obj gives 1 and fails here.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error if slot 1 does not hold a HuaweiManager, before the
			// method is called.
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.HW_SetMode(arg0);
			// Nothing is pushed, so the Lua call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HW_OnAuthorized(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.HW_OnAuthorized(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAccessToken(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.GetAccessToken(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUserInfo(System.IntPtr L)
	{
		try
		{
			// GetUserInfo takes two strings, so with the receiver the expected count is 3, read
			// from slots 2 and 3 in order.
			ToLua.CheckArgsCount(L, 3);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.GetUserInfo(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXPaySucessful(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.HXPaySucessful(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXTVPLoginSucessful(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.HXTVPLoginSucessful(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXTVInfo(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.HXTVInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXPayFailed(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.HXPayFailed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int deleteReqestId(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			// This is the only forwarded instance method here whose result goes back to Lua. The
			// bool is pushed and 1 is returned, so the Lua caller receives true or false.
			bool o = obj.deleteReqestId(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXRestoreRequest(System.IntPtr L)
	{
		try
		{
			// Only the receiver is passed, so the count is 1.
			ToLua.CheckArgsCount(L, 1);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			obj.HXRestoreRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXRequestId(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.HXRequestId(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(System.IntPtr L)
	{
		try
		{
			// Four slots are expected: receiver, string, Lua function and Lua table. Each slot's
			// type is checked before AddListener runs.
			ToLua.CheckArgsCount(L, 4);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(System.IntPtr L)
	{
		try
		{
			// The argument shape mirrors AddListener: a string, a function and a table after the
			// receiver.
			ToLua.CheckArgsCount(L, 4);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListeners(System.IntPtr L)
	{
		try
		{
			// Only a table follows the receiver, so the count is 2 and no string or function is
			// read.
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.RemoveAllListeners(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			// Clear takes only the receiver.
			ToLua.CheckArgsCount(L, 1);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Notify(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 must hold a DynamicDictionary object pushed from C#. A plain Lua table is not
			// that type, so CheckObject rejects it.
			DynamicDictionary arg1 = (DynamicDictionary)ToLua.CheckObject(L, 3, typeof(DynamicDictionary));
			obj.Notify(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBluetoothstate(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HuaweiManager obj = (HuaweiManager)ToLua.CheckObject(L, 1, typeof(HuaweiManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.GetBluetoothstate(arg0);
			// The result count is 0, so a Lua call to GetBluetoothstate yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so neither side is type-checked on reading.
			// The cast to UnityEngine.Object throws for other types, and the catch below turns
			// that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This == is UnityEngine.Object's overloaded operator. An object whose native side has
			// been destroyed therefore compares equal to null, not only by reference.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_HW_AUTHORIZED(System.IntPtr L)
	{
		try
		{
			// Each read pushes the same fixed string and returns 1, so Lua sees a plain string
			// value and can compare it with ==.
			LuaDLL.lua_pushstring(L, "On_Hw_Authorized");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_HW_GET_ACCESS_TOKEN(System.IntPtr L)
	{
		try
		{
			// Like the other event-name getters, this pushes a literal on each read, and nothing
			// else in this class stores it.
			LuaDLL.lua_pushstring(L, "On_Hw_Get_Access_Token");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_HW_GET_USER_INFO(System.IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, "On_Hw_Get_User_Info");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IS_HW_ACCESS_TOKEN_VALID(System.IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, "Is_Hw_Access_Token_Valid");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_HW_REFRESH_TOKEN(System.IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, "On_Hw_Refresh_Token");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_AsynDownloadSUCCESS(System.IntPtr L)
	{
		try
		{
			// The pushed text is not spelled the same as the field name, so Lua code should read
			// the field rather than rebuild the string by hand.
			LuaDLL.lua_pushstring(L, "On_AsynDownload_Success");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_PAYSUCCESS(System.IntPtr L)
	{
		try
		{
			// ON_PAYSUCCESS and ON_PAYFAILED push different literals, so Lua code can tell the two
			// apart by comparing strings.
			LuaDLL.lua_pushstring(L, "On_Pay_Success");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_PAYFAILED(System.IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, "On_Pay_Failed");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_Longin(System.IntPtr L)
	{
		try
		{
			// The field is named ON_Longin but pushes "On_ON_Longin". Lua code that needs this
			// value has to read the field, since the string cannot be derived from the name.
			LuaDLL.lua_pushstring(L, "On_ON_Longin");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_Info(System.IntPtr L)
	{
		try
		{
			// Same pattern as ON_Longin: the pushed string adds an "On_" prefix to the field's own
			// spelling.
			LuaDLL.lua_pushstring(L, "On_ON_Info");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// HuaweiManager.Instance is read at each access, so Lua gets whatever the static
			// property holds at that moment as one pushed value.
			ToLua.Push(L, HuaweiManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
