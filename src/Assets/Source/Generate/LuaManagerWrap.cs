/// <summary>
/// Binds LuaManager into ToLua so Lua scripts can call its bundle-loading, analytics, collection
/// and exception-handling methods, and read its state. Register declares the class with its base
/// type and maps each Lua name to one static callback below. Each method callback checks the
/// argument count, converts the stack slots to C# values, calls the LuaManager member, pushes any
/// result and returns how many values it pushed. An exception is handed to toluaL_exception
/// instead. Instance methods expect the LuaManager itself in slot 1, which Lua's colon call syntax
/// supplies.
/// </summary>
public class LuaManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket every registration. Naming Zenlarel.Module as the
		// base type links this class to the members registered for that type on the Lua side.
		L.BeginClass(typeof(LuaManager), typeof(Zenlarel.Module));
		L.RegFunction("LoadLuaBundle", new LuaInterface.LuaCSFunction(LoadLuaBundle));
		L.RegFunction("LoadLuaBundles", new LuaInterface.LuaCSFunction(LoadLuaBundles));
		L.RegFunction("LoadLuaBundlesUsingVersionFile", new LuaInterface.LuaCSFunction(LoadLuaBundlesUsingVersionFile));
		L.RegFunction("LoadLuaBundlesWithMultiManifests", new LuaInterface.LuaCSFunction(LoadLuaBundlesWithMultiManifests));
		L.RegFunction("LoadLuaBundlesWithAssetVersions", new LuaInterface.LuaCSFunction(LoadLuaBundlesWithAssetVersions));
		L.RegFunction("RunBlueTooth", new LuaInterface.LuaCSFunction(RunBlueTooth));
		L.RegFunction("UMengTj", new LuaInterface.LuaCSFunction(UMengTj));
		L.RegFunction("UMengTjLabel", new LuaInterface.LuaCSFunction(UMengTjLabel));
		L.RegFunction("UMengTjEvent", new LuaInterface.LuaCSFunction(UMengTjEvent));
		L.RegFunction("UMengStartLevel", new LuaInterface.LuaCSFunction(UMengStartLevel));
		L.RegFunction("UMengFinishLevel", new LuaInterface.LuaCSFunction(UMengFinishLevel));
		L.RegFunction("Collect", new LuaInterface.LuaCSFunction(Collect));
		L.RegFunction("HandleMissingToLuaException", new LuaInterface.LuaCSFunction(HandleMissingToLuaException));
		// __eq and __tostring are Lua metamethods, so == between two LuaManager userdata and
		// tostring() are routed to the callbacks named here.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar with a null setter makes Instance, WaitingForInitialize and InitializeProgress
		// read-only from Lua. Only startCllo is given a setter.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.RegVar("WaitingForInitialize", new LuaInterface.LuaCSFunction(get_WaitingForInitialize), null);
		L.RegVar("InitializeProgress", new LuaInterface.LuaCSFunction(get_InitializeProgress), null);
		L.RegVar("startCllo", new LuaInterface.LuaCSFunction(get_startCllo), new LuaInterface.LuaCSFunction(set_startCllo));
		L.EndClass();
	}

	/// <summary>
	/// The Lua call shape is manager:LoadLuaBundle(name, callback), which is three stack slots
	/// counting the manager. The callback is wrapped as a LuaFunction and passed on unchanged, and
	/// nothing is pushed back, so the callback returns 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadLuaBundle(System.IntPtr L)
	{
		try
		{
			// Any count other than three is rejected before a slot is read, so LuaManager never
			// receives a partial argument list.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string abName = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction luaFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.LoadLuaBundle(abName, luaFunc);
			return 0;
		}
		catch (System.Exception e)
		{
			// The exception is reported to Lua through toluaL_exception, and its return value
			// becomes this callback's return value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This matches LoadLuaBundle except that slot 2 must be a Lua array that CheckStringArray can
	/// turn into a string[].
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadLuaBundles(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string[] abNames = LuaInterface.ToLua.CheckStringArray(L, 2);
			LuaInterface.LuaFunction luaFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.LoadLuaBundles(abNames, luaFunc);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is a single file-name string. The call shape is identical to
	/// LoadLuaBundlesWithAssetVersions; only the LuaManager method that is called differs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadLuaBundlesUsingVersionFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string assetVersionFile = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction luaFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.LoadLuaBundlesUsingVersionFile(assetVersionFile, luaFunc);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes several manifest names as a string array in slot 2 and a Lua callback in slot 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadLuaBundlesWithMultiManifests(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string[] manifestNames = LuaInterface.ToLua.CheckStringArray(L, 2);
			LuaInterface.LuaFunction luaFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.LoadLuaBundlesWithMultiManifests(manifestNames, luaFunc);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadLuaBundlesWithAssetVersions(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string assetVersionFile = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction luaFunc = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			obj.LoadLuaBundlesWithAssetVersions(assetVersionFile, luaFunc);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the manager is expected, so the Lua call is manager:RunBlueTooth() with no other
	/// arguments and no result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RunBlueTooth(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			obj.RunBlueTooth();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The UMeng callbacks take only strings after the manager and push nothing, so Lua receives no
	/// value from any of them.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UMengTj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			obj.UMengTj(name);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two strings follow the manager and are read in order: slot 2 becomes name and slot 3 becomes
	/// value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UMengTjLabel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			string value = LuaInterface.ToLua.CheckString(L, 3);
			obj.UMengTjLabel(name, value);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// If CheckString rejects slot 2 or slot 3, LuaManager.UMengTjEvent is never called.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UMengTjEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			string e_name = LuaInterface.ToLua.CheckString(L, 3);
			obj.UMengTjEvent(name, e_name);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// UMengStartLevel and UMengFinishLevel share the same shape: one string after the manager.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UMengStartLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			obj.UMengStartLevel(name);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UMengFinishLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			string name = LuaInterface.ToLua.CheckString(L, 2);
			obj.UMengFinishLevel(name);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the only LuaManager method here that returns a value. The int from Collect is pushed
	/// as a Lua integer, and the callback returns 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Collect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			int o = obj.Collect();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int HandleMissingToLuaException(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaManager obj = (LuaManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaManager));
			obj.HandleMissingToLuaException();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod. Both operands are cast to UnityEngine.Object and compared with
	/// Unity's overloaded == rather than plain reference equality. An operand of another type makes
	/// the cast throw, and the catch reports it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			LuaInterface.LuaDLL.lua_pushboolean(L, arg0 == arg1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static getter. It reads no stack arguments and pushes LuaManager.Instance through
	/// ToLua.Push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, LuaManager.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance getter: slot 1 is the object being indexed. ToObject does not check the type, so a
	/// wrong object fails at the cast and is reported by the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_WaitingForInitialize(System.IntPtr L)
	{
		try
		{
			LuaManager obj = (LuaManager)LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.WaitingForInitialize);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InitializeProgress is pushed with lua_pushnumber, so Lua receives it as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_InitializeProgress(System.IntPtr L)
	{
		try
		{
			LuaManager obj = (LuaManager)LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.InitializeProgress);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// startCllo is static on LuaManager, so this getter ignores the stack and reads the shared
	/// value directly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_startCllo(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, LuaManager.startCllo);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter for the static startCllo. Only slot 2, which holds the assigned value, is read, and
	/// luaL_checkboolean requires it to be a boolean. Because the value is static, the change
	/// applies to every reader.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_startCllo(System.IntPtr L)
	{
		try
		{
			LuaManager.startCllo = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
