public class LeanTweenTypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginEnum and EndEnum bracket all the registrations below; the names registered between
		// them land in the enum's table rather than in the global scope.
		L.BeginEnum(typeof(LeanTweenType));
		// The third argument is the setter, and null means Lua can read the field but not assign
		// it. The string is the name Lua scripts use, and it must stay paired with the getter that
		// pushes the same member, or Lua would get the wrong value under that name.
		L.RegVar("notUsed", get_notUsed, null);
		L.RegVar("linear", get_linear, null);
		L.RegVar("easeOutQuad", get_easeOutQuad, null);
		L.RegVar("easeInQuad", get_easeInQuad, null);
		L.RegVar("easeInOutQuad", get_easeInOutQuad, null);
		L.RegVar("easeInCubic", get_easeInCubic, null);
		L.RegVar("easeOutCubic", get_easeOutCubic, null);
		L.RegVar("easeInOutCubic", get_easeInOutCubic, null);
		L.RegVar("easeInQuart", get_easeInQuart, null);
		L.RegVar("easeOutQuart", get_easeOutQuart, null);
		L.RegVar("easeInOutQuart", get_easeInOutQuart, null);
		L.RegVar("easeInQuint", get_easeInQuint, null);
		L.RegVar("easeOutQuint", get_easeOutQuint, null);
		L.RegVar("easeInOutQuint", get_easeInOutQuint, null);
		L.RegVar("easeInSine", get_easeInSine, null);
		L.RegVar("easeOutSine", get_easeOutSine, null);
		L.RegVar("easeInOutSine", get_easeInOutSine, null);
		L.RegVar("easeInExpo", get_easeInExpo, null);
		L.RegVar("easeOutExpo", get_easeOutExpo, null);
		L.RegVar("easeInOutExpo", get_easeInOutExpo, null);
		L.RegVar("easeInCirc", get_easeInCirc, null);
		L.RegVar("easeOutCirc", get_easeOutCirc, null);
		L.RegVar("easeInOutCirc", get_easeInOutCirc, null);
		L.RegVar("easeInBounce", get_easeInBounce, null);
		L.RegVar("easeOutBounce", get_easeOutBounce, null);
		L.RegVar("easeInOutBounce", get_easeInOutBounce, null);
		L.RegVar("easeInBack", get_easeInBack, null);
		L.RegVar("easeOutBack", get_easeOutBack, null);
		L.RegVar("easeInOutBack", get_easeInOutBack, null);
		L.RegVar("easeInElastic", get_easeInElastic, null);
		L.RegVar("easeOutElastic", get_easeOutElastic, null);
		L.RegVar("easeInOutElastic", get_easeInOutElastic, null);
		// The order of these calls only sets the order of registration. The numeric value each
		// name carries comes from LeanTweenType itself through its getter, so reordering this list
		// changes nothing Lua sees.
		L.RegVar("easeSpring", get_easeSpring, null);
		L.RegVar("easeShake", get_easeShake, null);
		L.RegVar("punch", get_punch, null);
		L.RegVar("once", get_once, null);
		L.RegVar("clamp", get_clamp, null);
		L.RegVar("pingPong", get_pingPong, null);
		L.RegVar("animationCurve", get_animationCurve, null);
		// IntToEnum is registered as a function, not a field, so Lua calls it with an argument
		// instead of reading it like the members above.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// The attribute marks the static method as a callback the native Lua runtime may invoke, which
	/// ahead-of-time compiled builds need in order to create a native entry point for it. Every
	/// getter and IntToEnum below carry it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_notUsed(System.IntPtr L)
	{
		// L here is the raw Lua state pointer passed by the runtime, not the LuaState object used
		// in Register; the value goes on top of that state's stack.
		LuaInterface.ToLua.Push(L, LeanTweenType.notUsed);
		// By the Lua C function convention, the return value is the count of values pushed. The
		// getter never reads its arguments, so extra arguments from Lua are simply ignored.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_linear(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.linear);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutQuad(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInQuad(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutQuad(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutQuad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInCubic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutCubic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutCubic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutCubic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInQuart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutQuart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutQuart(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutQuart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInQuint(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutQuint(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutQuint(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutQuint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInSine(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutSine(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutSine(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutSine);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInExpo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutExpo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutExpo(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutExpo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInCirc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutCirc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutCirc(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutCirc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInBounce(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutBounce(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutBounce(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutBounce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInBack(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutBack(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutBack(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutBack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInElastic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeOutElastic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeOutElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeInOutElastic(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeInOutElastic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeSpring(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeSpring);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_easeShake(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.easeShake);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_punch(System.IntPtr L)
	{
		// punch, once, clamp, pingPong and animationCurve are pushed the same way as the ease
		// members; this wrapper only hands the constant to Lua and attaches no behaviour to it.
		LuaInterface.ToLua.Push(L, LeanTweenType.punch);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_once(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.once);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_clamp(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.clamp);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pingPong(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.pingPong);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_animationCurve(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, LeanTweenType.animationCurve);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double, and the cast to int truncates toward zero, so 2.9 becomes
		// 2 and -1.5 becomes -1. A missing argument, or one Lua cannot convert to a number, reads
		// as 0 and so maps to whichever member has the value 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// A C# cast to an enum does not check range, so an int with no matching member still
		// produces a LeanTweenType holding that raw value.
		LeanTweenType o = (LeanTweenType)arg0;
		// One result is pushed, the converted enum, matching the return of 1 below.
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
