/*
 * Binds NetworkManager to Lua through tolua. Register opens the class, attaches each C# callback
 * under its Lua name, adds numeric error constants and read-only properties, then closes the
 * class. Each instance callback finds its NetworkManager receiver in stack slot 1, so scripts call
 * it with colon syntax. It reads the remaining slots in order, forwards them to the matching
 * NetworkManager member and returns how many values it pushed. Get and Post pick an overload from
 * the stack height, and every C# exception raised inside a callback is caught and handed to
 * toluaL_exception as a Lua error.
 */
using System;
using LuaInterface;

public class NetworkManagerWrap
{
	/// <summary>
	/// Every registration call must sit between BeginClass and EndClass, because each one attaches
	/// to the class BeginClass opened, here with Zenlarel.Module named as its base type. The string
	/// names are what Lua scripts call, so renaming one changes the script-facing API without any
	/// C# compile error.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NetworkManager), typeof(Zenlarel.Module));
		L.RegFunction("SendSms", new LuaCSFunction(NetworkManagerWrap.SendSms));
		L.RegFunction("ValidateCode", new LuaCSFunction(NetworkManagerWrap.ValidateCode));
		L.RegFunction("SubmitUserInfo", new LuaCSFunction(NetworkManagerWrap.SubmitUserInfo));
		L.RegFunction("Sync_v1", new LuaCSFunction(NetworkManagerWrap.Sync_v1));
		L.RegFunction("Sync", new LuaCSFunction(NetworkManagerWrap.Sync));
		L.RegFunction("NewRequestId", new LuaCSFunction(NetworkManagerWrap.NewRequestId));
		L.RegFunction("Get", new LuaCSFunction(NetworkManagerWrap.Get));
		L.RegFunction("Post", new LuaCSFunction(NetworkManagerWrap.Post));
		L.RegFunction("CheckVersion", new LuaCSFunction(NetworkManagerWrap.CheckVersion));
		L.RegFunction("TestConnection", new LuaCSFunction(NetworkManagerWrap.TestConnection));
		L.RegFunction("IsNetworkReachable", new LuaCSFunction(NetworkManagerWrap.IsNetworkReachable));
		L.RegFunction("AddListener", new LuaCSFunction(NetworkManagerWrap.AddListener));
		L.RegFunction("RemoveListener", new LuaCSFunction(NetworkManagerWrap.RemoveListener));
		L.RegFunction("RemoveAllListeners", new LuaCSFunction(NetworkManagerWrap.RemoveAllListeners));
		L.RegFunction("Clear", new LuaCSFunction(NetworkManagerWrap.Clear));
		L.RegFunction("Notify", new LuaCSFunction(NetworkManagerWrap.Notify));
		// __eq is the Lua metamethod used for == between two of these values, and __tostring is
		// used by tostring(); both point at helpers rather than NetworkManager members.
		L.RegFunction("__eq", new LuaCSFunction(NetworkManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegConstant takes a double, so the codes are written with .0; Lua sees them as plain
		// numbers, and ERROR_NONE is 0.
		L.RegConstant("ERROR_NONE", 0.0);
		L.RegConstant("ERROR_NETWORK_UNREACHABLE", 100500.0);
		L.RegConstant("ERROR_REQUEST", 100501.0);
		L.RegConstant("ERROR_HTTP_STATUS", 100503.0);
		// Each RegVar passes null as the setter, so these names get only a getter and are
		// read-only from Lua.
		L.RegVar("ON_SYNC", new LuaCSFunction(NetworkManagerWrap.get_ON_SYNC), null);
		L.RegVar("kOnSync", new LuaCSFunction(NetworkManagerWrap.get_kOnSync), null);
		L.RegVar("ON_SEND_SMS", new LuaCSFunction(NetworkManagerWrap.get_ON_SEND_SMS), null);
		L.RegVar("ON_VALIDATE_CODE", new LuaCSFunction(NetworkManagerWrap.get_ON_VALIDATE_CODE), null);
		L.RegVar("ON_SUBMIT_USET_INFO", new LuaCSFunction(NetworkManagerWrap.get_ON_SUBMIT_USET_INFO), null);
		L.RegVar("ON_CHECK_VERSION", new LuaCSFunction(NetworkManagerWrap.get_ON_CHECK_VERSION), null);
		L.RegVar("ON_REQUEST_COMPLETED", new LuaCSFunction(NetworkManagerWrap.get_ON_REQUEST_COMPLETED), null);
		L.RegVar("Instance", new LuaCSFunction(NetworkManagerWrap.get_Instance), null);
		L.RegVar("PingState", new LuaCSFunction(NetworkManagerWrap.get_PingState), null);
		L.EndClass();
	}
	/// <summary>
	/// The stack must hold exactly two values, the receiver in slot 1 and a string in slot 2, as in
	/// nm:SendSms(s). A dot call without the receiver fails the count check. It returns 0 because
	/// nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendSms(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SendSms(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// Any C# exception thrown by the checks or the forwarded call becomes a Lua error
			// here; every callback below ends the same way.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ValidateCode(IntPtr L)
	{
		try
		{
			// Three slots: the receiver plus two strings, passed on in stack order.
			ToLua.CheckArgsCount(L, 3);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.ValidateCode(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubmitUserInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			// Slot 2 must already be a DynamicDictionary object; CheckObject raises an error for
			// any other value, including a plain Lua table.
			DynamicDictionary arg0 = (DynamicDictionary)ToLua.CheckObject(L, 2, typeof(DynamicDictionary));
			obj.SubmitUserInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sync_v1(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			// luaL_checknumber yields a double and the cast truncates toward zero, so 3.9 arrives
			// as 3; a value outside the int range gives an unspecified int.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.Sync_v1(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sync(IntPtr L)
	{
		try
		{
			// This has the same layout as Sync_v1 plus a string in slot 5. The two are separate
			// Lua names, not overloads, so each demands its exact count: 4 for Sync_v1, 5 here.
			ToLua.CheckArgsCount(L, 5);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.Sync(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewRequestId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			// The id comes back as a Lua integer and is the one return value.
			int o = obj.NewRequestId();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			// Dispatches on the raw stack height. A height of 2 means the receiver and a string,
			// and 3 adds an int for the second Get overload; for example h:Get(s, 5) has height 3
			// and calls Get(s, 5) without a count check.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
				string arg0 = ToLua.CheckString(L, 2);
				obj.Get(arg0);
				return 0;
			}
			else if (count == 3)
			{
				NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
				string arg0 = ToLua.CheckString(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				obj.Get(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other height lands here, such as a dot call nm.Get(s) with height 1.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetworkManager.Get");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Post(IntPtr L)
	{
		try
		{
			// A height of 4 means the receiver, a string and two Lua tables, and a height of 5
			// appends an int. The tables reach Post as LuaTable handles in stack order.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
				string arg0 = ToLua.CheckString(L, 2);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.Post(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
				string arg0 = ToLua.CheckString(L, 2);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				obj.Post(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetworkManager.Post");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			obj.CheckVersion();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestConnection(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			obj.TestConnection();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNetworkReachable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			// Pushes the boolean result, so Lua receives true or false as a single value.
			bool o = obj.IsNetworkReachable();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		try
		{
			// Slot 3 must be a Lua function and slot 4 a Lua table; both are passed as LuaFunction
			// and LuaTable handles. RemoveListener below checks the identical layout.
			ToLua.CheckArgsCount(L, 4);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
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
	static int RemoveListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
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
	static int RemoveAllListeners(IntPtr L)
	{
		try
		{
			// Only a table follows the receiver here, with no string argument.
			ToLua.CheckArgsCount(L, 2);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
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
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Notify(IntPtr L)
	{
		try
		{
			// Slot 3 has to be a DynamicDictionary object, checked the same way as in
			// SubmitUserInfo.
			ToLua.CheckArgsCount(L, 3);
			NetworkManager obj = (NetworkManager)ToLua.CheckObject(L, 1, typeof(NetworkManager));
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, and the cast throws for any non-UnityEngine.Object
			// value, which the catch turns into a Lua error. The comparison then uses
			// UnityEngine.Object's overloaded ==, which treats a destroyed object as equal to
			// null.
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_SYNC(IntPtr L)
	{
		try
		{
			// The getter reads nothing from the stack and pushes the static string field, so it
			// does not matter which value it was reached through. The other string getters below
			// follow the same pattern.
			LuaDLL.lua_pushstring(L, NetworkManager.ON_SYNC);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_kOnSync(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, NetworkManager.kOnSync);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_SEND_SMS(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, NetworkManager.ON_SEND_SMS);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_VALIDATE_CODE(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, NetworkManager.ON_VALIDATE_CODE);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_SUBMIT_USET_INFO(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, NetworkManager.ON_SUBMIT_USET_INFO);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_CHECK_VERSION(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, NetworkManager.ON_CHECK_VERSION);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ON_REQUEST_COMPLETED(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, NetworkManager.ON_REQUEST_COMPLETED);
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
			// Pushes the static Instance without reading any receiver from the stack.
			ToLua.Push(L, NetworkManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PingState(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// A nil in slot 1 leaves o null, obj.PingState then throws, and the error reads as an
		// index on nil. Otherwise the exception's own message is used.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetworkManager obj = (NetworkManager)o;
			PingState ret = obj.PingState;
			// The enum value is pushed with the same ToLua.Push call that PingStateWrap uses for
			// its members.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PingState on a nil value" : e.Message);
		}
	}
}
