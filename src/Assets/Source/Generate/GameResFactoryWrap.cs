/*
 * Exposes GameResFactory to Lua. Register declares the class with its methods, a New constructor,
 * __tostring and a read-only Instance property. Each callback reads its arguments from the Lua
 * stack, with the factory instance at index 1 (the colon-call receiver), calls the C# method,
 * pushes any result and returns the number of values pushed. Fixed-arity methods check the
 * argument count and types with ToLua.Check* helpers. LoadAssetAsync and LoadLevelAsync instead
 * branch on lua_gettop plus TypeChecker.CheckTypes, and raise a Lua error when no branch matches.
 * Every callback catches C# exceptions and turns them into Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class GameResFactoryWrap
{
	public static void Register(LuaState L)
	{
		// The base is registered as plain object, so no C# base-class members are inherited on the
		// Lua side.
		L.BeginClass(typeof(GameResFactory), typeof(object));
		L.RegFunction("LoadAsset", new LuaCSFunction(GameResFactoryWrap.LoadAsset));
		L.RegFunction("LoadAssetAsync", new LuaCSFunction(GameResFactoryWrap.LoadAssetAsync));
		L.RegFunction("LoadLevelAsync", new LuaCSFunction(GameResFactoryWrap.LoadLevelAsync));
		L.RegFunction("UnloadUnusedAssets", new LuaCSFunction(GameResFactoryWrap.UnloadUnusedAssets));
		L.RegFunction("GarbageCollect", new LuaCSFunction(GameResFactoryWrap.GarbageCollect));
		L.RegFunction("LoadAssetBundleAsync", new LuaCSFunction(GameResFactoryWrap.LoadAssetBundleAsync));
		L.RegFunction("UnloadAssetBundle", new LuaCSFunction(GameResFactoryWrap.UnloadAssetBundle));
		L.RegFunction("UnloadAllAssetBundles", new LuaCSFunction(GameResFactoryWrap.UnloadAllAssetBundles));
		L.RegFunction("PrintLoadedAssetBundles", new LuaCSFunction(GameResFactoryWrap.PrintLoadedAssetBundles));
		L.RegFunction("LoadTextureAsync", new LuaCSFunction(GameResFactoryWrap.LoadTextureAsync));
		// Lua code creates instances with GameResFactory.New(), which calls _CreateGameResFactory.
		L.RegFunction("New", new LuaCSFunction(GameResFactoryWrap._CreateGameResFactory));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing a null setter makes Instance readable but not assignable from Lua.
		L.RegVar("Instance", new LuaCSFunction(GameResFactoryWrap.get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGameResFactory(IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs an instance; New with any argument raises
			// the error below.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				ToLua.PushObject(L, new GameResFactory());
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameResFactory.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAsset(IntPtr L)
	{
		try
		{
			// Two stack slots are expected, the receiver plus the asset name:
			// factory:LoadAsset("ui/main") puts the factory at 1 and the string at 2.
			ToLua.CheckArgsCount(L, 2);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.Object o = obj.LoadAsset(arg0);
			// The loaded object is pushed and 1 is returned, so Lua receives a single value, which
			// may be nil if nothing was loaded.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAssetAsync(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// CheckTypes verifies the types from index 1 onward before anything is read. The
			// branch can therefore use the unchecked ToObject and ToString accessors.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(GameResFactory), typeof(string), typeof(LuaFunction)))
			{
				GameResFactory obj = (GameResFactory)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				obj.LoadAssetAsync(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(GameResFactory), typeof(string), typeof(string), typeof(LuaFunction)))
			{
				GameResFactory obj = (GameResFactory)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				LuaFunction arg2 = ToLua.ToLuaFunction(L, 4);
				obj.LoadAssetAsync(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(GameResFactory), typeof(string), typeof(string), typeof(Type), typeof(LuaFunction)))
			{
				GameResFactory obj = (GameResFactory)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				Type arg2 = (Type)ToLua.ToObject(L, 4);
				LuaFunction arg3 = ToLua.ToLuaFunction(L, 5);
				obj.LoadAssetAsync(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Reached when the count is not 3, 4 or 5, or when the types at that count do not
			// match.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameResFactory.LoadAssetAsync");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadLevelAsync(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The four-argument form returns the AssetBundleLoadOperation to Lua, whereas the
			// five-argument callback form returns nothing.
			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(GameResFactory), typeof(string), typeof(string), typeof(bool)))
			{
				GameResFactory obj = (GameResFactory)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				// The boolean was already type-checked, so lua_toboolean reads it directly.
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				AssetBundleLoadOperation o = obj.LoadLevelAsync(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(GameResFactory), typeof(string), typeof(string), typeof(bool), typeof(LuaFunction)))
			{
				GameResFactory obj = (GameResFactory)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				LuaFunction arg3 = ToLua.ToLuaFunction(L, 5);
				obj.LoadLevelAsync(arg0, arg1, arg2, arg3);
				// Returning 0 means Lua receives no values from the callback form.
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameResFactory.LoadLevelAsync");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadUnusedAssets(IntPtr L)
	{
		try
		{
			// The callback is required here; CheckLuaFunction raises a Lua error if slot 2 is not
			// a function.
			ToLua.CheckArgsCount(L, 2);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.UnloadUnusedAssets(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GarbageCollect(IntPtr L)
	{
		try
		{
			// Only the receiver is expected. Any extra argument fails CheckArgsCount.
			ToLua.CheckArgsCount(L, 1);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			obj.GarbageCollect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAssetBundleAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.LoadAssetBundleAsync(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAssetBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checkboolean raises a Lua error when slot 3 is not a boolean, unlike
			// lua_toboolean in LoadLevelAsync.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.UnloadAssetBundle(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAllAssetBundles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			obj.UnloadAllAssetBundles();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrintLoadedAssetBundles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			obj.PrintLoadedAssetBundles();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadTextureAsync(IntPtr L)
	{
		try
		{
			// Argument 2 is the texture path and argument 3 the callback. Nothing is pushed, so
			// Lua gets no return value.
			ToLua.CheckArgsCount(L, 3);
			GameResFactory obj = (GameResFactory)ToLua.CheckObject(L, 1, typeof(GameResFactory));
			string arg0 = ToLua.CheckString(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.LoadTextureAsync(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so nothing is read from the stack and any arguments are ignored.
			ToLua.PushObject(L, GameResFactory.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
