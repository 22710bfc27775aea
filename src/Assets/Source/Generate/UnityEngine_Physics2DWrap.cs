public partial class UnityEngine_Physics2DWrap
{
	/// <summary>
	/// The Lua runtime calls this static method directly as a native callback. It reads the static
	/// Physics2D.showColliderContacts flag and gives it back to Lua as a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_showColliderContacts(System.IntPtr L)
	{
		try
		{
			// The property is read fresh on every call, so Lua always sees the current engine
			// value rather than a cached copy.
			var o = UnityEngine.Physics2D.showColliderContacts;
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		// The return value tells Lua how many results this call left on its stack. Here that is
		// one: the pushed flag.
		return 1;
		}
		catch(System.Exception e)
		{
			// Any managed exception is handed to toluaL_exception, and its result is returned.
			// This reports the failure to Lua as an error instead of letting the exception unwind
			// through the native caller.
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	/// <summary>
	/// This works like the showColliderContacts getter, but reads the showColliderAABB flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_showColliderAABB(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.showColliderAABB;
		LuaInterface.LuaDLL.lua_pushboolean(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			// The catch works the same way as in every other wrapper in this class: exceptions
			// become Lua errors, never crashes across the callback boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	/// <summary>
	/// This gives Lua the float contactArrowScale as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_contactArrowScale(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.contactArrowScale;
		// lua_pushnumber widens the float to a double. A value such as 1.5f therefore arrives in
		// Lua as exactly 1.5.
		LuaInterface.LuaDLL.lua_pushnumber(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	/// <summary>
	/// The getters from here through colliderAABBColor return a UnityEngine.Color rather than a
	/// primitive.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_colliderAwakeColor(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.colliderAwakeColor;
		// The Color overload of ToLua.Push builds the Lua-side colour value, so the script gets a
		// colour object rather than a single number.
		LuaInterface.ToLua.Push(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	/// <summary>
	/// This has the same shape as the colliderAwakeColor getter, for the asleep colour.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_colliderAsleepColor(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.colliderAsleepColor;
		LuaInterface.ToLua.Push(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	/// <summary>
	/// This has the same shape as the colliderAwakeColor getter, for the contact colour.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_colliderContactColor(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.colliderContactColor;
		LuaInterface.ToLua.Push(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	/// <summary>
	/// This has the same shape as the colliderAwakeColor getter, for the AABB colour.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_colliderAABBColor(System.IntPtr L)
	{
		try
		{
			var o = UnityEngine.Physics2D.colliderAABBColor;
		LuaInterface.ToLua.Push(L,o);
		return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	/// <summary>
	/// Every setter below reads its new value from stack slot 2, not slot 1, and returns 0 because
	/// it pushes no results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_velocityIterations(System.IntPtr L)
	{
		try
		{
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The C# cast to int
			// then truncates toward zero, so 7.9 becomes 7 and -2.5 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.velocityIterations = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_positionIterations(System.IntPtr L)
	{
		try
		{
			// The same truncating conversion applies here, so assigning 3.9 from Lua sets
			// positionIterations to 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.positionIterations = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_gravity(System.IntPtr L)
	{
		try
		{
			// ToVector2 converts the Lua value in slot 2 into a UnityEngine.Vector2. That value is
			// then assigned whole to the global gravity setting.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Physics2D.gravity = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			// If the conversion in ToVector2 throws, gravity is left unchanged, because the
			// assignment is never reached.
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_queriesHitTriggers(System.IntPtr L)
	{
		try
		{
			// luaL_checkboolean enforces the type of slot 2. A non-boolean argument fails before
			// queriesHitTriggers is touched.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.queriesHitTriggers = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_queriesStartInColliders(System.IntPtr L)
	{
		try
		{
			// This has the same boolean check-then-assign pattern as queriesHitTriggers.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.queriesStartInColliders = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_changeStopsCallbacks(System.IntPtr L)
	{
		try
		{
			// This has the same boolean check-then-assign pattern, for changeStopsCallbacks.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.changeStopsCallbacks = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_callbacksOnDisable(System.IntPtr L)
	{
		try
		{
			// This has the same boolean check-then-assign pattern, for callbacksOnDisable.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.callbacksOnDisable = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_velocityThreshold(System.IntPtr L)
	{
		try
		{
			// The Lua number is a double and is narrowed to float here. A value such as 0.1
			// becomes the nearest float, so reading it back may not compare equal to the double.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.velocityThreshold = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxLinearCorrection(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern as velocityThreshold.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.maxLinearCorrection = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxAngularCorrection(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for maxAngularCorrection.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.maxAngularCorrection = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxTranslationSpeed(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for maxTranslationSpeed.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.maxTranslationSpeed = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxRotationSpeed(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for maxRotationSpeed.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.maxRotationSpeed = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_defaultContactOffset(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for defaultContactOffset.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.defaultContactOffset = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_baumgarteScale(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for baumgarteScale.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.baumgarteScale = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_baumgarteTOIScale(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for baumgarteTOIScale.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.baumgarteTOIScale = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeToSleep(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for timeToSleep.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.timeToSleep = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_linearSleepTolerance(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for linearSleepTolerance.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.linearSleepTolerance = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_angularSleepTolerance(System.IntPtr L)
	{
		try
		{
			// This has the same check-then-narrow-to-float pattern, for angularSleepTolerance.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.angularSleepTolerance = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alwaysShowColliders(System.IntPtr L)
	{
		try
		{
			// The boolean setters from here through showColliderAABB differ only in which static
			// flag they assign.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.alwaysShowColliders = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_showColliderSleep(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.showColliderSleep = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_showColliderContacts(System.IntPtr L)
	{
		try
		{
			// This is the write side of get_showColliderContacts. A value set here is what that
			// getter returns on its next call.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.showColliderContacts = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_showColliderAABB(System.IntPtr L)
	{
		try
		{
			// This is the write side of get_showColliderAABB.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Physics2D.showColliderAABB = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_contactArrowScale(System.IntPtr L)
	{
		try
		{
			// This is the write side of get_contactArrowScale. A double read here goes through
			// float narrowing, then back through float-to-double widening in the getter.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Physics2D.contactArrowScale = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_colliderAwakeColor(System.IntPtr L)
	{
		try
		{
			// ToColor converts the Lua value in slot 2 into a UnityEngine.Color. This mirrors the
			// ToLua.Push used by get_colliderAwakeColor, so Lua can round-trip a colour it read.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			UnityEngine.Physics2D.colliderAwakeColor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_colliderAsleepColor(System.IntPtr L)
	{
		try
		{
			// This has the same colour conversion, paired with get_colliderAsleepColor.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			UnityEngine.Physics2D.colliderAsleepColor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_colliderContactColor(System.IntPtr L)
	{
		try
		{
			// This has the same colour conversion, paired with get_colliderContactColor.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			UnityEngine.Physics2D.colliderContactColor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_colliderAABBColor(System.IntPtr L)
	{
		try
		{
			// This has the same colour conversion, paired with get_colliderAABBColor.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			UnityEngine.Physics2D.colliderAABBColor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
	}
}
