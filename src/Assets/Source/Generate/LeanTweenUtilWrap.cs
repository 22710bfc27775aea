/// <summary>
/// Binds the static helpers of LeanTweenUtil to Lua as a class deriving from object, with a
/// zero-argument New constructor and a __tostring handler. Each wrapper checks its Lua arguments,
/// calls the C# method, pushes any result and returns the result count. Any .NET exception is
/// turned into a Lua error.
/// </summary>
public class LeanTweenUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LeanTweenUtil), typeof(object), null);
		L.RegFunction("GetSplineVector", GetSplineVector);
		L.RegFunction("SetOnUpdate", SetOnUpdate);
		L.RegFunction("New", _CreateLeanTweenUtil);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLeanTweenUtil(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A call with no arguments is the only case that constructs an object; any other
			// argument count raises a Lua error instead.
			if (count == 0)
			{
				LeanTweenUtil obj = new LeanTweenUtil();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LeanTweenUtil.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSplineVector(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, a GameObject, is required. The returned Vector3 array is
			// pushed as a single result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Vector3[] o = LeanTweenUtil.GetSplineVector(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOnUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LTDescr arg0 = (LTDescr)LuaInterface.ToLua.CheckObject(L, 1, typeof(LTDescr));
			// The Lua function is passed to LeanTweenUtil.SetOnUpdate as a LuaFunction reference.
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LeanTweenUtil.SetOnUpdate(arg0, arg1);
			// Nothing is pushed, so the Lua caller receives no return values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
