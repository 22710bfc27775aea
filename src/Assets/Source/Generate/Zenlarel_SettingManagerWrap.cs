/*
 * Exposes Zenlarel.SettingManager to Lua scripts through the ToLua binding layer. Register builds
 * the Lua class table, binds four instance methods, an equality and a tostring metamethod, and one
 * getter per exposed field, three of which also get setters. Each callback reads its arguments
 * from the Lua stack, calls the matching SettingManager member, pushes the result and returns how
 * many values it pushed. A managed exception never leaves a callback; the catch blocks turn it
 * into a Lua error. Field accessors replace the message with an "attempt to index ... on a nil
 * value" text when the indexed object is nil. Register has to run against a LuaState before any
 * script touches SettingManager.
 */
using System;
using Zenlarel;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and no fields, so each call works solely from the Lua stack pointer
/// it is given, and the same methods serve every LuaState.
/// </summary>
public class Zenlarel_SettingManagerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call lands in the class table opened by BeginClass, so they
	/// must stay between BeginClass and EndClass. A name registered twice would bind to whichever
	/// callback comes later.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming Zenlarel.Module as the base type links this table to the one registered for
		// Module, so names not bound here can still resolve through the base class binding.
		L.BeginClass(typeof(Zenlarel.SettingManager), typeof(Zenlarel.Module), null);
		// The name on the left is the key Lua scripts index. Renaming it breaks every script call
		// that uses the old key, even though the C# callback is unchanged.
		L.RegFunction("FormatStartName", new LuaCSFunction(Zenlarel_SettingManagerWrap.FormatStartName));
		L.RegFunction("Initialize", new LuaCSFunction(Zenlarel_SettingManagerWrap.Initialize));
		L.RegFunction("GetValue", new LuaCSFunction(Zenlarel_SettingManagerWrap.GetValue));
		L.RegFunction("GetInitParam", new LuaCSFunction(Zenlarel_SettingManagerWrap.GetInitParam));
		// Lua's == consults __eq only when two values are not already primitively equal. Binding
		// it to op_Equality makes two SettingManager userdata compare with Unity's object equality
		// instead.
		L.RegFunction("__eq", new LuaCSFunction(Zenlarel_SettingManagerWrap.op_Equality));
		// Uses ToLua's shared tostring helper rather than a callback in this class, so printing a
		// SettingManager in Lua needs no code here.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter with an optional setter. A null setter leaves the name readable
		// from Lua, but this binding gives Lua no way to assign it. Instance is a static member,
		// so its getter reads nothing from the stack.
		L.RegVar("Instance", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_Instance), null);
		L.RegVar("JsonObject", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_JsonObject), null);
		L.RegVar("InitParamsJson", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_InitParamsJson), new LuaCSFunction(Zenlarel_SettingManagerWrap.set_InitParamsJson));
		L.RegVar("LoadLuaParams", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_LoadLuaParams), new LuaCSFunction(Zenlarel_SettingManagerWrap.set_LoadLuaParams));
		L.RegVar("appName", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_appName), null);
		L.RegVar("appVersion", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_appVersion), null);
		L.RegVar("debugMode", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_debugMode), null);
		L.RegVar("resourceUrl", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_resourceUrl), null);
		L.RegVar("versionUrl", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_versionUrl), null);
		L.RegVar("apiUrl", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_apiUrl), null);
		L.RegVar("i_apiUrl", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_i_apiUrl), null);
		L.RegVar("logUrl", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_logUrl), null);
		L.RegVar("appleId", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_appleId), null);
		L.RegVar("luaBundleMode", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_luaBundleMode), null);
		L.RegVar("luaSecret", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_luaSecret), null);
		L.RegVar("luaDebugMode", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_luaDebugMode), null);
		L.RegVar("luaEncryptMode", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_luaEncryptMode), null);
		L.RegVar("inputSimulationMode", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_inputSimulationMode), null);
		L.RegVar("updateMode", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_updateMode), null);
		L.RegVar("lowMemoryDevice", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_lowMemoryDevice), null);
		L.RegVar("USE_BLUETOOTH", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_USE_BLUETOOTH), null);
		L.RegVar("USE_ASSET_BUNDLE", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_USE_ASSET_BUNDLE), null);
		L.RegVar("CHANNEL_VERSION", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_CHANNEL_VERSION), null);
		L.RegVar("umeng_channel", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_umeng_channel), null);
		L.RegVar("activeVariants", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_activeVariants), null);
		L.RegVar("assetBundleEncryptMode", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_assetBundleEncryptMode), null);
		L.RegVar("assetBundleEncryptSecret", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_assetBundleEncryptSecret), null);
		L.RegVar("initialSceneName", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_initialSceneName), new LuaCSFunction(Zenlarel_SettingManagerWrap.set_initialSceneName));
		L.RegVar("dataPath", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_dataPath), null);
		L.RegVar("resourcePath", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_resourcePath), null);
		L.RegVar("moduleResourcePath", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_moduleResourcePath), null);
		L.RegVar("mainResourcePath", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_mainResourcePath), null);
		L.RegVar("tmpPath", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_tmpPath), null);
		L.RegVar("installPath", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_installPath), null);
		L.RegVar("databasePath", new LuaCSFunction(Zenlarel_SettingManagerWrap.get_databasePath), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code may call through a
	/// function pointer. Ahead-of-time platforms such as IL2CPP need this for LuaCSFunction
	/// delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FormatStartName(IntPtr L)
	{
		int result;
		try
		{
			// Raises a Lua error unless exactly one value is on the stack. For example,
			// manager.FormatStartName() with a dot and no self gives a count of 0 and fails here
			// before any C# member is touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a SettingManager. A nil or a value of another
			// type raises an error instead of reaching the method call.
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)ToLua.CheckObject(L, 1, typeof(Zenlarel.SettingManager));
			string[] o = settingManager.FormatStartName();
			ToLua.Push(L, o);
			// The return value tells Lua how many values this callback pushed; 1 matches the
			// single Push above.
			result = 1;
		}
		catch (Exception e)
		{
			// Turns the managed exception into a Lua error, so a failure in FormatStartName
			// reaches the calling script as an error and does not propagate out of the native
			// callback.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Initialize(IntPtr L)
	{
		int result;
		try
		{
			// As in FormatStartName, self is the only argument, so any extra argument makes the
			// call fail rather than be ignored.
			ToLua.CheckArgsCount(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)ToLua.CheckObject(L, 1, typeof(Zenlarel.SettingManager));
			System.Collections.IEnumerator o = settingManager.Initialize();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)ToLua.CheckObject(L, 1, typeof(Zenlarel.SettingManager));
			// Slot 2 must hold a System.Type object. CheckObject raises a Lua error for anything
			// else, including a plain Lua string naming a type.
			Type type = (Type)ToLua.CheckObject(L, 2, typeof(Type));
			// Slot 3 is the key, which must be a Lua string. CheckString rejects nil here, so a
			// missing key fails before GetValue runs.
			string text = ToLua.CheckString(L, 3);
			// ToVarObject converts any Lua value without a type check, so the fourth argument may
			// be nil, a number, a string, a table or userdata. Whatever arrives is passed on as
			// object.
			object varObject = ToLua.ToVarObject(L, 4);
			object obj = settingManager.GetValue(type, text, varObject);
			// Push(object) picks the Lua representation from the result's runtime type, so the Lua
			// type a script receives depends on what GetValue returned, not on the declared object
			// return type.
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInitParam(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)ToLua.CheckObject(L, 1, typeof(Zenlarel.SettingManager));
			// Slot 2 again must be a System.Type object; the type and key checks happen before
			// GetInitParam is called.
			Type type = (Type)ToLua.CheckObject(L, 2, typeof(Type));
			string text = ToLua.CheckString(L, 3);
			object varObject = ToLua.ToVarObject(L, 4);
			object obj = settingManager.GetInitParam(type, text, varObject);
			// As in GetValue, the pushed Lua type follows the runtime type of the returned object.
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Lua always supplies exactly two operands to __eq, so this check fails only when the
			// function is called directly with some other count.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. If either operand is not a UnityEngine.Object, the cast
			// throws InvalidCastException and the catch reports it as a Lua error rather than
			// returning false.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded == and not reference equality, so a
			// destroyed object compares equal to null here.
			bool flag = x == y;
			// The comparison result goes back as a Lua boolean, and the return of 1 tells Lua that
			// one value was pushed.
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, Zenlarel.SettingManager.Instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_JsonObject(IntPtr L)
	{
		// obj is declared before the try so the catch block can see it and tell a nil target apart
		// from a failure inside the property itself.
		object obj = null;
		int result;
		try
		{
			// ToObject reads the indexed object from slot 1 without checking its type. A nil
			// target yields null, the cast passes, and reading JsonObject then throws
			// NullReferenceException, which the catch rewrites.
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			Newtonsoft.Json.Linq.JObject jsonObject = settingManager.JsonObject;
			// PushObject wraps the JObject as userdata instead of converting it to a Lua table, so
			// Lua code works with it through the JObject's own bound members.
			ToLua.PushObject(L, jsonObject);
			result = 1;
		}
		catch (Exception e)
		{
			// With obj null the Lua error reads, for example, "attempt to index JsonObject on a
			// nil value", matching Lua's own wording. Any other failure keeps the exception's
			// message.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index JsonObject on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InitParamsJson(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			Newtonsoft.Json.Linq.JObject initParamsJson = settingManager.InitParamsJson;
			// Same as JsonObject: the JObject is handed over as userdata, not as a converted
			// table.
			ToLua.PushObject(L, initParamsJson);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index InitParamsJson on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LoadLuaParams(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			// The string array is pushed through ToLua.Push, which carries it to Lua as a single
			// value in the same way FormatStartName returns its array.
			string[] loadLuaParams = settingManager.LoadLuaParams;
			ToLua.Push(L, loadLuaParams);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index LoadLuaParams on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_appName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string appName = settingManager.appName;
			// lua_pushstring hands the C# string to Lua as a Lua string value. The string-typed
			// getters below that use the same call behave the same way.
			LuaDLL.lua_pushstring(L, appName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index appName on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_appVersion(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string appVersion = settingManager.appVersion;
			LuaDLL.lua_pushstring(L, appVersion);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index appVersion on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_debugMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool debugMode = settingManager.debugMode;
			// Boolean fields go through lua_pushboolean, so Lua receives true or false rather than
			// a boxed userdata.
			LuaDLL.lua_pushboolean(L, debugMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index debugMode on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resourceUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string resourceUrl = settingManager.resourceUrl;
			LuaDLL.lua_pushstring(L, resourceUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index resourceUrl on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_versionUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string versionUrl = settingManager.versionUrl;
			LuaDLL.lua_pushstring(L, versionUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index versionUrl on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_apiUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string apiUrl = settingManager.apiUrl;
			LuaDLL.lua_pushstring(L, apiUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index apiUrl on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_i_apiUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string i_apiUrl = settingManager.i_apiUrl;
			LuaDLL.lua_pushstring(L, i_apiUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index i_apiUrl on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_logUrl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string logUrl = settingManager.logUrl;
			LuaDLL.lua_pushstring(L, logUrl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index logUrl on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_appleId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string appleId = settingManager.appleId;
			LuaDLL.lua_pushstring(L, appleId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index appleId on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaBundleMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool luaBundleMode = settingManager.luaBundleMode;
			LuaDLL.lua_pushboolean(L, luaBundleMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index luaBundleMode on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaSecret(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Follows the same path as the other string getters: a nil target raises the nil-index
			// message, and otherwise the field's string is pushed.
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string luaSecret = settingManager.luaSecret;
			LuaDLL.lua_pushstring(L, luaSecret);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index luaSecret on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaDebugMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool luaDebugMode = settingManager.luaDebugMode;
			LuaDLL.lua_pushboolean(L, luaDebugMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index luaDebugMode on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaEncryptMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool luaEncryptMode = settingManager.luaEncryptMode;
			LuaDLL.lua_pushboolean(L, luaEncryptMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index luaEncryptMode on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_inputSimulationMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool inputSimulationMode = settingManager.inputSimulationMode;
			LuaDLL.lua_pushboolean(L, inputSimulationMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index inputSimulationMode on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool updateMode = settingManager.updateMode;
			LuaDLL.lua_pushboolean(L, updateMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index updateMode on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lowMemoryDevice(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool lowMemoryDevice = settingManager.lowMemoryDevice;
			LuaDLL.lua_pushboolean(L, lowMemoryDevice);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index lowMemoryDevice on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_USE_BLUETOOTH(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			// The local's odd casing comes from the field name USE_BLUETOOTH; the Lua key stays
			// USE_BLUETOOTH as registered.
			bool uSE_BLUETOOTH = settingManager.USE_BLUETOOTH;
			LuaDLL.lua_pushboolean(L, uSE_BLUETOOTH);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index USE_BLUETOOTH on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_USE_ASSET_BUNDLE(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool uSE_ASSET_BUNDLE = settingManager.USE_ASSET_BUNDLE;
			LuaDLL.lua_pushboolean(L, uSE_ASSET_BUNDLE);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index USE_ASSET_BUNDLE on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CHANNEL_VERSION(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string cHANNEL_VERSION = settingManager.CHANNEL_VERSION;
			LuaDLL.lua_pushstring(L, cHANNEL_VERSION);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index CHANNEL_VERSION on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_umeng_channel(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string umeng_channel = settingManager.umeng_channel;
			LuaDLL.lua_pushstring(L, umeng_channel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index umeng_channel on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_activeVariants(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			// Pushed as a string array in the same way as LoadLuaParams, so scripts handle both
			// fields alike.
			string[] activeVariants = settingManager.activeVariants;
			ToLua.Push(L, activeVariants);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index activeVariants on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetBundleEncryptMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			bool assetBundleEncryptMode = settingManager.assetBundleEncryptMode;
			LuaDLL.lua_pushboolean(L, assetBundleEncryptMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index assetBundleEncryptMode on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetBundleEncryptSecret(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string assetBundleEncryptSecret = settingManager.assetBundleEncryptSecret;
			LuaDLL.lua_pushstring(L, assetBundleEncryptSecret);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index assetBundleEncryptSecret on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_initialSceneName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Reads back the value that set_initialSceneName stores, so a Lua assignment followed
			// by a read goes through these two callbacks in turn.
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string initialSceneName = settingManager.initialSceneName;
			LuaDLL.lua_pushstring(L, initialSceneName);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index initialSceneName on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dataPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string dataPath = settingManager.dataPath;
			LuaDLL.lua_pushstring(L, dataPath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index dataPath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resourcePath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string resourcePath = settingManager.resourcePath;
			LuaDLL.lua_pushstring(L, resourcePath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index resourcePath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_moduleResourcePath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string moduleResourcePath = settingManager.moduleResourcePath;
			LuaDLL.lua_pushstring(L, moduleResourcePath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index moduleResourcePath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mainResourcePath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string mainResourcePath = settingManager.mainResourcePath;
			LuaDLL.lua_pushstring(L, mainResourcePath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index mainResourcePath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tmpPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string tmpPath = settingManager.tmpPath;
			LuaDLL.lua_pushstring(L, tmpPath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index tmpPath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_installPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string installPath = settingManager.installPath;
			LuaDLL.lua_pushstring(L, installPath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index installPath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_databasePath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// As with every instance getter, a nil target produces the "attempt to index
			// databasePath on a nil value" error instead of a raw NullReferenceException message.
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			string databasePath = settingManager.databasePath;
			LuaDLL.lua_pushstring(L, databasePath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index databasePath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InitParamsJson(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			// CheckObject rejects a slot 2 value that is not a JObject before the field is
			// touched, so a failed assignment leaves InitParamsJson unchanged.
			Newtonsoft.Json.Linq.JObject initParamsJson = (Newtonsoft.Json.Linq.JObject)ToLua.CheckObject(L, 2, typeof(Newtonsoft.Json.Linq.JObject));
			settingManager.InitParamsJson = initParamsJson;
			// Returns 0 because an assignment gives no values back to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index InitParamsJson on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LoadLuaParams(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			// CheckStringArray converts the assigned value to a string array or raises a Lua error
			// when it cannot. The old LoadLuaParams value then stays in place, because the
			// conversion runs before the assignment.
			string[] loadLuaParams = ToLua.CheckStringArray(L, 2);
			settingManager.LoadLuaParams = loadLuaParams;
			result = 0;
		}
		catch (Exception e)
		{
			// The nil-index message is used only when the target object is nil. A rejected value
			// keeps its own error text.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index LoadLuaParams on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_initialSceneName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Zenlarel.SettingManager settingManager = (Zenlarel.SettingManager)obj;
			// The new scene name must be a Lua string. CheckString raises an error otherwise, and
			// initialSceneName is left as it was.
			string text = ToLua.CheckString(L, 2);
			settingManager.initialSceneName = text;
			// Returns 0 because nothing is pushed back.
			result = 0;
		}
		catch (Exception e)
		{
			// Uses the same message as get_initialSceneName, so reading and writing through a nil
			// target give the same Lua error.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index initialSceneName on a nil value" : e.Message);
		}
		return result;
	}
}
