/// <summary>
/// Exposes AssetUpdateOperation to Lua through ToLua: Register builds the class table, and each
/// private static callback turns Lua stack slots into C# arguments, calls the matching member,
/// pushes any result and returns how many values it pushed. Every callback catches exceptions and
/// turns them into a Lua error with toluaL_exception, so a C# failure surfaces in Lua and does not
/// escape through the native boundary. Instance callbacks expect the operation in slot 1, which is
/// what Lua colon syntax passes. NotFound, Stop, Fail, Invalid, NetworkUnreachable and PingFail are
/// read-only and yield their own names as strings. onChange and m_FileListRemote can be both read
/// and written.
/// </summary>
public class AssetUpdateOperationWrap
{
	public AssetUpdateOperationWrap()
	{
	}
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing AssetLoadOperation as the base lets Lua find members that are not registered
		// here through the base class's own registration.
		L.BeginClass(typeof(AssetUpdateOperation), typeof(AssetLoadOperation), null);
		L.RegFunction("Start", (LuaInterface.LuaCSFunction)Start);
		L.RegFunction("Update", (LuaInterface.LuaCSFunction)Update);
		L.RegFunction("IsDone", (LuaInterface.LuaCSFunction)IsDone);
		L.RegFunction("IsUpgrade", (LuaInterface.LuaCSFunction)IsUpgrade);
		L.RegFunction("IsUnzip", (LuaInterface.LuaCSFunction)IsUnzip);
		L.RegFunction("RequestStop", (LuaInterface.LuaCSFunction)RequestStop);
		L.RegFunction("MoveDirectory", (LuaInterface.LuaCSFunction)MoveDirectory);
		// New accepts only the six-string form; any other argument count reaches the luaL_throw
		// below.
		L.RegFunction("New", (LuaInterface.LuaCSFunction)_CreateAssetUpdateOperation);
		L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
		// A null setter makes these names read-only from Lua; assigning to them has no setter to
		// call.
		L.RegVar("NotFound", (LuaInterface.LuaCSFunction)get_NotFound, null);
		L.RegVar("Stop", (LuaInterface.LuaCSFunction)get_Stop, null);
		L.RegVar("Fail", (LuaInterface.LuaCSFunction)get_Fail, null);
		L.RegVar("Invalid", (LuaInterface.LuaCSFunction)get_Invalid, null);
		L.RegVar("NetworkUnreachable", (LuaInterface.LuaCSFunction)get_NetworkUnreachable, null);
		L.RegVar("PingFail", (LuaInterface.LuaCSFunction)get_PingFail, null);
		L.RegVar("m_FileListRemote", (LuaInterface.LuaCSFunction)get_m_FileListRemote, (LuaInterface.LuaCSFunction)set_m_FileListRemote);
		L.RegVar("onChange", (LuaInterface.LuaCSFunction)get_onChange, (LuaInterface.LuaCSFunction)set_onChange);
		L.RegVar("Error", (LuaInterface.LuaCSFunction)get_Error, null);
		L.RegVar("Message", (LuaInterface.LuaCSFunction)get_Message, null);
		L.RegVar("Progress", (LuaInterface.LuaCSFunction)get_Progress, null);
		// This OnChange is the delegate type, not a property: Lua calls it to wrap a Lua function
		// as an AssetUpdateOperation.OnChange delegate.
		L.RegFunction("OnChange", (LuaInterface.LuaCSFunction)AssetUpdateOperation_OnChange);
		L.EndClass();
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateAssetUpdateOperation(System.IntPtr L)
	{
		try
		{
			// The overload is chosen by argument count alone, so with exactly six arguments a
			// non-string value still fails inside CheckString, not at the count test.
			int argCount = LuaInterface.LuaDLL.lua_gettop(L);
			if (argCount == 6)
			{
				string arg1 = LuaInterface.ToLua.CheckString(L, 1);
				string arg2 = LuaInterface.ToLua.CheckString(L, 2);
				string arg3 = LuaInterface.ToLua.CheckString(L, 3);
				string arg4 = LuaInterface.ToLua.CheckString(L, 4);
				string arg5 = LuaInterface.ToLua.CheckString(L, 5);
				string arg6 = LuaInterface.ToLua.CheckString(L, 6);
				AssetUpdateOperation operation = new AssetUpdateOperation(arg1, arg2, arg3, arg4, arg5, arg6);
				// The cast picks the IEnumerator overload of Push for the new operation; one value
				// is pushed, hence the return of 1.
				LuaInterface.ToLua.Push(L, (System.Collections.IEnumerator)operation);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AssetUpdateOperation.New");
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Start(System.IntPtr L)
	{
		try
		{
			// The only argument is the operation itself, so a call written with a dot and no self
			// fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetUpdateOperation));
			operation.Start();
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetUpdateOperation));
			// Update's bool result is handed back to Lua as a boolean.
			bool result = operation.Update();
			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsDone(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetUpdateOperation));
			bool result = operation.IsDone();
			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsUpgrade(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetUpdateOperation));
			bool result = operation.IsUpgrade();
			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsUnzip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetUpdateOperation));
			bool result = operation.IsUnzip();
			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestStop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetUpdateOperation));
			operation.RequestStop();
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveDirectory(System.IntPtr L)
	{
		try
		{
			// Four slots are the operation plus three strings; they are passed to MoveDirectory in
			// stack order, slot 2 first.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			AssetUpdateOperation operation = (AssetUpdateOperation)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetUpdateOperation));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			operation.MoveDirectory(arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NotFound(System.IntPtr L)
	{
		try
		{
			// These getters never read slot 1, so they give the same literal whether reached
			// through the class or through an instance.
			LuaInterface.LuaDLL.lua_pushstring(L, "NotFound");
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "Stop");
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Fail(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "Fail");
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Invalid(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "Invalid");
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NetworkUnreachable(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "NetworkUnreachable");
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PingFail(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "PingFail");
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_FileListRemote(System.IntPtr L)
	{
		object target = null;
		try
		{
			// ToObject does no type check here. If slot 1 holds some other object, the cast throws
			// and the Lua error carries that exception's message. If slot 1 is nil, target stays
			// null, the field read throws, and the catch reports the fixed "attempt to index ...
			// on a nil value" text instead.
			target = LuaInterface.ToLua.ToObject(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)target;
			AssetVersionList value = operation.m_FileListRemote;
			LuaInterface.ToLua.PushObject(L, value);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, (!(target == null)) ? ex.Message : "attempt to index m_FileListRemote on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onChange(System.IntPtr L)
	{
		object target = null;
		try
		{
			target = LuaInterface.ToLua.ToObject(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)target;
			AssetUpdateOperation.OnChange value = operation.onChange;
			// Casting to System.Delegate selects the delegate overload of Push, so a stored
			// delegate reaches Lua as a delegate object.
			LuaInterface.ToLua.Push(L, (System.Delegate)value);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, (!(target == null)) ? ex.Message : "attempt to index onChange on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Error(System.IntPtr L)
	{
		object target = null;
		try
		{
			target = LuaInterface.ToLua.ToObject(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)target;
			string value = operation.Error;
			// Error and Message are pushed as plain Lua strings.
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, (!(target == null)) ? ex.Message : "attempt to index Error on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Message(System.IntPtr L)
	{
		object target = null;
		try
		{
			target = LuaInterface.ToLua.ToObject(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)target;
			string value = operation.Message;
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, (!(target == null)) ? ex.Message : "attempt to index Message on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Progress(System.IntPtr L)
	{
		object target = null;
		try
		{
			target = LuaInterface.ToLua.ToObject(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)target;
			float value = operation.Progress;
			// Progress is a float and is widened to a Lua number when pushed.
			LuaInterface.LuaDLL.lua_pushnumber(L, value);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, (!(target == null)) ? ex.Message : "attempt to index Progress on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_FileListRemote(System.IntPtr L)
	{
		object target = null;
		try
		{
			target = LuaInterface.ToLua.ToObject(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)target;
			// The new value must check as an AssetVersionList. If that check fails, the exception
			// is reported with its own message because target is already set.
			AssetVersionList value = (AssetVersionList)LuaInterface.ToLua.CheckObject(L, 2, typeof(AssetVersionList));
			operation.m_FileListRemote = value;
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, (!(target == null)) ? ex.Message : "attempt to index m_FileListRemote on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onChange(System.IntPtr L)
	{
		object target = null;
		try
		{
			target = LuaInterface.ToLua.ToObject(L, 1);
			AssetUpdateOperation operation = (AssetUpdateOperation)target;
			AssetUpdateOperation.OnChange value = null;
			// A Lua function is wrapped through DelegateFactory. Any other value must already be
			// an AssetUpdateOperation.OnChange object and goes through CheckObject.
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				value = (AssetUpdateOperation.OnChange)LuaInterface.ToLua.CheckObject(L, 2, typeof(AssetUpdateOperation.OnChange));
			}
			else
			{
				LuaInterface.LuaFunction function = LuaInterface.ToLua.ToLuaFunction(L, 2);
				value = (object)DelegateFactory.CreateDelegate(typeof(AssetUpdateOperation.OnChange), function) as AssetUpdateOperation.OnChange;
			}
			// Assignment replaces the stored delegate rather than adding to it.
			operation.onChange = value;
			return 0;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, (!(target == null)) ? ex.Message : "attempt to index onChange on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AssetUpdateOperation_OnChange(System.IntPtr L)
	{
		try
		{
			int argCount = LuaInterface.LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function whatever the argument count, so a missing or wrong
			// first argument raises before any delegate is built.
			LuaInterface.LuaFunction function = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// With one argument the function is wrapped alone. With two or more, slot 2 must be a
			// table that is bound as self, and any further arguments are ignored.
			if (argCount == 1)
			{
				System.Delegate callback = DelegateFactory.CreateDelegate(typeof(AssetUpdateOperation.OnChange), function);
				LuaInterface.ToLua.Push(L, callback);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate callback = DelegateFactory.CreateDelegate(typeof(AssetUpdateOperation.OnChange), function, self);
				LuaInterface.ToLua.Push(L, callback);
			}
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
}
