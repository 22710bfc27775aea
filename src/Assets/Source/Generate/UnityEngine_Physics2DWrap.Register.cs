public partial class UnityEngine_Physics2DWrap
{
	/// <summary>
	/// Registers UnityEngine.Physics2D as a Lua class whose static properties are exposed as
	/// variables. Each RegVar pairs a getter with a setter, so Lua code can both read
	/// Physics2D.gravity and assign it. All registrations must sit between BeginClass and EndClass
	/// to land in this class's table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// System.Object is given as the base, so no other Lua class supplies members for
		// Physics2D.
		L.BeginClass(typeof(UnityEngine.Physics2D), typeof(System.Object));
		// The iteration counts are integers, while most of the tuning values that follow are
		// floats. Each getter therefore picks a push call to match its C# type.
		L.RegVar("velocityIterations", get_velocityIterations, set_velocityIterations);
		L.RegVar("positionIterations", get_positionIterations, set_positionIterations);
		// gravity is a Vector2, so it crosses to Lua through ToLua's vector conversion instead of
		// as a number.
		L.RegVar("gravity", get_gravity, set_gravity);
		// The query and callback switches are booleans, which become Lua true or false.
		L.RegVar("queriesHitTriggers", get_queriesHitTriggers, set_queriesHitTriggers);
		L.RegVar("queriesStartInColliders", get_queriesStartInColliders, set_queriesStartInColliders);
		L.RegVar("changeStopsCallbacks", get_changeStopsCallbacks, set_changeStopsCallbacks);
		L.RegVar("callbacksOnDisable", get_callbacksOnDisable, set_callbacksOnDisable);
		L.RegVar("velocityThreshold", get_velocityThreshold, set_velocityThreshold);
		L.RegVar("maxLinearCorrection", get_maxLinearCorrection, set_maxLinearCorrection);
		L.RegVar("maxAngularCorrection", get_maxAngularCorrection, set_maxAngularCorrection);
		L.RegVar("maxTranslationSpeed", get_maxTranslationSpeed, set_maxTranslationSpeed);
		L.RegVar("maxRotationSpeed", get_maxRotationSpeed, set_maxRotationSpeed);
		L.RegVar("defaultContactOffset", get_defaultContactOffset, set_defaultContactOffset);
		L.RegVar("baumgarteScale", get_baumgarteScale, set_baumgarteScale);
		L.RegVar("baumgarteTOIScale", get_baumgarteTOIScale, set_baumgarteTOIScale);
		L.RegVar("timeToSleep", get_timeToSleep, set_timeToSleep);
		L.RegVar("linearSleepTolerance", get_linearSleepTolerance, set_linearSleepTolerance);
		L.RegVar("angularSleepTolerance", get_angularSleepTolerance, set_angularSleepTolerance);
		L.RegVar("alwaysShowColliders", get_alwaysShowColliders, set_alwaysShowColliders);
		L.RegVar("showColliderSleep", get_showColliderSleep, set_showColliderSleep);
		L.RegVar("showColliderContacts", get_showColliderContacts, set_showColliderContacts);
		L.RegVar("showColliderAABB", get_showColliderAABB, set_showColliderAABB);
		L.RegVar("contactArrowScale", get_contactArrowScale, set_contactArrowScale);
		// The debug colors are UnityEngine.Color values and need ToLua's color conversion in their
		// accessors.
		L.RegVar("colliderAwakeColor", get_colliderAwakeColor, set_colliderAwakeColor);
		L.RegVar("colliderAsleepColor", get_colliderAsleepColor, set_colliderAsleepColor);
		L.RegVar("colliderContactColor", get_colliderContactColor, set_colliderContactColor);
		L.RegVar("colliderAABBColor", get_colliderAABBColor, set_colliderAABBColor);
		L.EndClass();
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_velocityIterations(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.velocityIterations;
		// lua_pushinteger keeps the int as a Lua integer.
		LuaInterface.LuaDLL.lua_pushinteger(L,o);
		// Returning 1 tells Lua that exactly one value was pushed.
		return 1;
		}
		catch(System.Exception e)
		{
			// Any exception from the Unity property becomes a Lua error instead of escaping into
			// native code.
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_positionIterations(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.positionIterations;
		LuaInterface.LuaDLL.lua_pushinteger(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gravity(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.gravity;
		// ToLua.Push picks its Vector2 overload from the static type of o.
		LuaInterface.ToLua.Push(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_queriesHitTriggers(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.queriesHitTriggers;
		// The bool maps directly to a Lua boolean.
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_queriesStartInColliders(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.queriesStartInColliders;
		// Same boolean mapping as queriesHitTriggers.
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_changeStopsCallbacks(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.changeStopsCallbacks;
		// Boolean property, pushed the same way as the other flags.
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_callbacksOnDisable(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.callbacksOnDisable;
		// Boolean property, pushed as a Lua boolean.
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_velocityThreshold(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.velocityThreshold;
		// lua_pushnumber widens the float to a double. For example, 0.01f reaches Lua as
		// 0.009999999776482582, not exactly 0.01.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxLinearCorrection(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.maxLinearCorrection;
		// Float widened to a Lua number, as in get_velocityThreshold.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxAngularCorrection(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.maxAngularCorrection;
		// Float pushed as a double. Lua sees the float's exact binary value, not its decimal form.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxTranslationSpeed(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.maxTranslationSpeed;
		// Same float-to-number widening.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxRotationSpeed(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.maxRotationSpeed;
		// Same float-to-number widening.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_defaultContactOffset(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.defaultContactOffset;
		// Float property, widened to a Lua number.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_baumgarteScale(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.baumgarteScale;
		// Float property, widened to a Lua number.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_baumgarteTOIScale(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.baumgarteTOIScale;
		// Float property, widened to a Lua number.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeToSleep(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.timeToSleep;
		// Float property, widened to a Lua number.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_linearSleepTolerance(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.linearSleepTolerance;
		// Float property, widened to a Lua number.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_angularSleepTolerance(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.angularSleepTolerance;
		// Float property, widened to a Lua number.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alwaysShowColliders(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.alwaysShowColliders;
		// Boolean property, pushed as a Lua boolean.
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_showColliderSleep(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.showColliderSleep;
		// Boolean property, pushed as a Lua boolean.
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
}
