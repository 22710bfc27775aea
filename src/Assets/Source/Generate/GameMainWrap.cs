/// <summary>
/// Exposes GameMain to Lua through the ToLua binding layer, so that Lua scripts can call two of its
/// methods, compare instances, read and write twelve of its fields, and read the static Instance.
/// Register must run once against a LuaState before any script touches the type; it binds each
/// Lua-visible name to one of the static callbacks below. Each callback reads its arguments from
/// the Lua stack at the given pointer, with the target object at index 1 and any value at index 2.
/// It returns how many results it pushed, or turns a caught exception into a Lua error through
/// toluaL_exception.
/// </summary>
public class GameMainWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table with MonoBehaviour as its base type, so every RegFunction and
		// RegVar call that follows attaches to GameMain until EndClass closes it; moving any
		// registration after EndClass would detach it from this class.
		L.BeginClass(typeof(GameMain), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("setBuying", new LuaInterface.LuaCSFunction(GameMainWrap.setBuying));
		L.RegFunction("Test", new LuaInterface.LuaCSFunction(GameMainWrap.Test));
		// Binds the Lua __eq metamethod, so that a == b between two wrapped GameMain values runs
		// op_Equality instead of Lua's default comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(GameMainWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter under one field name, letting Lua read and
		// assign the field with plain obj.field syntax.
		L.RegVar("tvVersion", new LuaInterface.LuaCSFunction(GameMainWrap.get_tvVersion), new LuaInterface.LuaCSFunction(GameMainWrap.set_tvVersion));
		L.RegVar("isDangBei", new LuaInterface.LuaCSFunction(GameMainWrap.get_isDangBei), new LuaInterface.LuaCSFunction(GameMainWrap.set_isDangBei));
		L.RegVar("showBlueTooth", new LuaInterface.LuaCSFunction(GameMainWrap.get_showBlueTooth), new LuaInterface.LuaCSFunction(GameMainWrap.set_showBlueTooth));
		L.RegVar("unlockedLevel_Conf", new LuaInterface.LuaCSFunction(GameMainWrap.get_unlockedLevel_Conf), new LuaInterface.LuaCSFunction(GameMainWrap.set_unlockedLevel_Conf));
		L.RegVar("hideRealClass", new LuaInterface.LuaCSFunction(GameMainWrap.get_hideRealClass), new LuaInterface.LuaCSFunction(GameMainWrap.set_hideRealClass));
		L.RegVar("hideGalbevelGames", new LuaInterface.LuaCSFunction(GameMainWrap.get_hideGalbevelGames), new LuaInterface.LuaCSFunction(GameMainWrap.set_hideGalbevelGames));
		L.RegVar("AndroidPlatform", new LuaInterface.LuaCSFunction(GameMainWrap.get_AndroidPlatform), new LuaInterface.LuaCSFunction(GameMainWrap.set_AndroidPlatform));
		L.RegVar("HuaWeiSDK", new LuaInterface.LuaCSFunction(GameMainWrap.get_HuaWeiSDK), new LuaInterface.LuaCSFunction(GameMainWrap.set_HuaWeiSDK));
		L.RegVar("RunTime", new LuaInterface.LuaCSFunction(GameMainWrap.get_RunTime), new LuaInterface.LuaCSFunction(GameMainWrap.set_RunTime));
		L.RegVar("AppChannel", new LuaInterface.LuaCSFunction(GameMainWrap.get_AppChannel), new LuaInterface.LuaCSFunction(GameMainWrap.set_AppChannel));
		L.RegVar("AutoBuying", new LuaInterface.LuaCSFunction(GameMainWrap.get_AutoBuying), new LuaInterface.LuaCSFunction(GameMainWrap.set_AutoBuying));
		L.RegVar("NeedChangenum", new LuaInterface.LuaCSFunction(GameMainWrap.get_NeedChangenum), new LuaInterface.LuaCSFunction(GameMainWrap.set_NeedChangenum));
		// The setter is null here, so Instance is read-only from Lua; only the getter is
		// registered.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(GameMainWrap.get_Instance), null);
		// Closes the class begun above; all registrations for GameMain must come before this call.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled builds need when the Lua runtime invokes it through a function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setBuying(System.IntPtr L)
	{
		int result;
		try
		{
			// Two arguments are required because a colon call such as obj:setBuying(tip) passes
			// the object itself at index 1; any other count is reported as an error before
			// GameMain is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that index 1 holds a GameMain, so a wrong receiver fails here
			// with a type error rather than at the cast.
			GameMain gameMain = (GameMain)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameMain));
			string tip = LuaInterface.ToLua.CheckString(L, 2);
			gameMain.setBuying(tip);
			// Zero results are pushed, so the Lua call returns nothing.
			result = 0;
		}
		catch (System.Exception e)
		{
			// Any exception, including the argument checks above, becomes a Lua error; the null
			// message argument leaves the error text to toluaL_exception.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Test(System.IntPtr L)
	{
		int result;
		try
		{
			// The object is the only argument, so Lua must call this as obj:Test().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameMain gameMain = (GameMain)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameMain));
			gameMain.Test();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here, so a non-UnityEngine.Object value makes the cast
			// throw, and that exception is routed to the catch below.
			UnityEngine.Object a = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object b = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, which also treats a destroyed Unity object
			// as equal to null, not reference equality alone.
			bool equal = a == b;
			LuaInterface.LuaDLL.lua_pushboolean(L, equal);
			// One result, the boolean, is left on the stack for Lua's == operator.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tvVersion(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Getters skip CheckObject and read index 1 with ToObject, so type and nil problems
			// show up only when the cast or the field access throws.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool tvVersion = gameMain.tvVersion;
			LuaInterface.LuaDLL.lua_pushboolean(L, tvVersion);
			result = 1;
		}
		catch (System.Exception e)
		{
			// If index 1 was nil, obj stays null and the field access throws; the caught exception
			// is then reported as a Lua-style nil index error naming the field. If obj was set,
			// for example a wrong type that fails the cast, the exception's own message is used
			// instead.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index tvVersion on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isDangBei(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// The same pattern as get_tvVersion applies to every getter below; only the field and
			// the push call change with the field's type.
			bool isDangBei = gameMain.isDangBei;
			LuaInterface.LuaDLL.lua_pushboolean(L, isDangBei);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isDangBei on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_showBlueTooth(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool showBlueTooth = gameMain.showBlueTooth;
			LuaInterface.LuaDLL.lua_pushboolean(L, showBlueTooth);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index showBlueTooth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_unlockedLevel_Conf(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool unlockedLevel_Conf = gameMain.unlockedLevel_Conf;
			LuaInterface.LuaDLL.lua_pushboolean(L, unlockedLevel_Conf);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index unlockedLevel_Conf on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hideRealClass(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool hideRealClass = gameMain.hideRealClass;
			LuaInterface.LuaDLL.lua_pushboolean(L, hideRealClass);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hideRealClass on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hideGalbevelGames(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool hideGalbevelGames = gameMain.hideGalbevelGames;
			LuaInterface.LuaDLL.lua_pushboolean(L, hideGalbevelGames);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hideGalbevelGames on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AndroidPlatform(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool androidPlatform = gameMain.AndroidPlatform;
			// Boolean fields are pushed with lua_pushboolean, so Lua sees true or false rather
			// than a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, androidPlatform);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AndroidPlatform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HuaWeiSDK(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool huaWeiSDK = gameMain.HuaWeiSDK;
			LuaInterface.LuaDLL.lua_pushboolean(L, huaWeiSDK);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index HuaWeiSDK on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RunTime(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// RunTime is a float, and it is widened to double for lua_pushnumber; for example a
			// stored 1.5f reaches Lua as exactly 1.5, since every float fits in a double.
			float runTime = gameMain.RunTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)runTime);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index RunTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AppChannel(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			string appChannel = gameMain.AppChannel;
			// String fields are pushed with lua_pushstring, so Lua receives a string value rather
			// than a wrapped object.
			LuaInterface.LuaDLL.lua_pushstring(L, appChannel);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AppChannel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AutoBuying(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			string autoBuying = gameMain.AutoBuying;
			LuaInterface.LuaDLL.lua_pushstring(L, autoBuying);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AutoBuying on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NeedChangenum(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			string needChangenum = gameMain.NeedChangenum;
			LuaInterface.LuaDLL.lua_pushstring(L, needChangenum);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index NeedChangenum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		int result;
		try
		{
			// Reads the static GameMain.Instance, so it needs no object argument and does no
			// argument-count check; Push wraps whatever the static holds for Lua.
			LuaInterface.ToLua.Push(L, GameMain.Instance);
			// Exactly one value, the wrapped instance, is returned to Lua.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tvVersion(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// luaL_checkboolean validates the assigned value at index 2, so assigning a value that
			// is not a boolean raises an error and leaves the field unchanged.
			bool tvVersion = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.tvVersion = tvVersion;
			// Setters push nothing, so the assignment in Lua produces no result.
			result = 0;
		}
		catch (System.Exception e)
		{
			// Uses the same nil-object message rule as the getters, so a setter on nil names the
			// field being assigned.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index tvVersion on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isDangBei(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// Every boolean setter below follows the set_tvVersion pattern: resolve the object at
			// index 1, check the value at index 2, then assign.
			bool isDangBei = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.isDangBei = isDangBei;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isDangBei on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_showBlueTooth(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool showBlueTooth = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.showBlueTooth = showBlueTooth;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index showBlueTooth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_unlockedLevel_Conf(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool unlockedLevel_Conf = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.unlockedLevel_Conf = unlockedLevel_Conf;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index unlockedLevel_Conf on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hideRealClass(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool hideRealClass = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.hideRealClass = hideRealClass;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hideRealClass on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hideGalbevelGames(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool hideGalbevelGames = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.hideGalbevelGames = hideGalbevelGames;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hideGalbevelGames on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AndroidPlatform(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool androidPlatform = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.AndroidPlatform = androidPlatform;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AndroidPlatform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HuaWeiSDK(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			bool huaWeiSDK = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			gameMain.HuaWeiSDK = huaWeiSDK;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index HuaWeiSDK on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RunTime(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// luaL_checknumber returns a double, and the cast narrows it to float; for example
			// Lua's 0.1 is stored as the nearest float, about 0.100000001, so reading RunTime back
			// will not compare equal to 0.1 in Lua.
			float runTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			gameMain.RunTime = runTime;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index RunTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AppChannel(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// CheckString reads index 2 as a string and raises an error if the value can't be read
			// as one; the result replaces AppChannel outright.
			string appChannel = LuaInterface.ToLua.CheckString(L, 2);
			gameMain.AppChannel = appChannel;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AppChannel on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AutoBuying(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// The same string check applies to AutoBuying, so a bad value never reaches the field.
			string autoBuying = LuaInterface.ToLua.CheckString(L, 2);
			gameMain.AutoBuying = autoBuying;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AutoBuying on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_NeedChangenum(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			GameMain gameMain = (GameMain)obj;
			// The value is read with CheckString before the assignment, so a failed check leaves
			// NeedChangenum as it was.
			string needChangenum = LuaInterface.ToLua.CheckString(L, 2);
			gameMain.NeedChangenum = needChangenum;
			result = 0;
		}
		catch (System.Exception e)
		{
			// Like the other accessors, this error names NeedChangenum only when the object at
			// index 1 was nil; otherwise the exception's own message is kept.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index NeedChangenum on a nil value");
		}
		return result;
	}
}
