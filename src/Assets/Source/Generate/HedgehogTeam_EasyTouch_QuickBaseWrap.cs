/*
 * Exposes the Unity component type QuickBase to Lua through ToLua. Register builds a Lua class
 * table whose base is MonoBehaviour and maps each Lua name to one static callback here. Each
 * callback takes its arguments from the Lua stack L, with the instance at index 1. It calls or
 * reads the matching C# member, pushes any result and returns how many values it pushed. Any
 * exception is caught and handed to toluaL_exception, so C# failures reach Lua through that call
 * and do not unwind across the native boundary.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_QuickBaseWrap
{
	/// <summary>
	/// Must run on the LuaState before any Lua script touches QuickBase. Every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass, because those calls add entries to
	/// the class that BeginClass opened. Passing MonoBehaviour as the base type links this class to
	/// the base class's bindings.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.QuickBase), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Start", new LuaCSFunction(Start));
		L.RegFunction("OnEnable", new LuaCSFunction(OnEnable));
		L.RegFunction("OnDisable", new LuaCSFunction(OnDisable));
		L.RegFunction("EnabledQuickComponent", new LuaCSFunction(EnabledQuickComponent));
		L.RegFunction("DisabledQuickComponent", new LuaCSFunction(DisabledQuickComponent));
		L.RegFunction("DisabledAllSwipeExcepted", new LuaCSFunction(DisabledAllSwipeExcepted));
		// Binds the Lua __eq metamethod, so that == between two QuickBase values runs op_Equality
		// below and does not fall back to Lua's own comparison.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		// __tostring reuses the shared ToLua helper and needs no callback in this class.
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter callback under one name, so Lua reads and
		// assignments on that name go through the get_ and set_ methods below.
		L.RegVar("quickActionName", new LuaCSFunction(get_quickActionName), new LuaCSFunction(set_quickActionName));
		L.RegVar("isMultiTouch", new LuaCSFunction(get_isMultiTouch), new LuaCSFunction(set_isMultiTouch));
		L.RegVar("is2Finger", new LuaCSFunction(get_is2Finger), new LuaCSFunction(set_is2Finger));
		L.RegVar("isOnTouch", new LuaCSFunction(get_isOnTouch), new LuaCSFunction(set_isOnTouch));
		L.RegVar("enablePickOverUI", new LuaCSFunction(get_enablePickOverUI), new LuaCSFunction(set_enablePickOverUI));
		L.RegVar("resetPhysic", new LuaCSFunction(get_resetPhysic), new LuaCSFunction(set_resetPhysic));
		L.RegVar("directAction", new LuaCSFunction(get_directAction), new LuaCSFunction(set_directAction));
		L.RegVar("axesAction", new LuaCSFunction(get_axesAction), new LuaCSFunction(set_axesAction));
		L.RegVar("sensibility", new LuaCSFunction(get_sensibility), new LuaCSFunction(set_sensibility));
		L.RegVar("directCharacterController", new LuaCSFunction(get_directCharacterController), new LuaCSFunction(set_directCharacterController));
		L.RegVar("inverseAxisValue", new LuaCSFunction(get_inverseAxisValue), new LuaCSFunction(set_inverseAxisValue));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Start
	(
		System.IntPtr L
	)
	{
		try
		{
			// Accepts only the instance itself, so exactly one argument is required. A call with
			// extra arguments fails the count check and is reported through the catch block.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject validates that argument 1 is a QuickBase before it is cast, so a wrong
			// type raises an error here and the cast does not fail silently.
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)ToLua.CheckObject(L, 1, typeof(HedgehogTeam.EasyTouch.QuickBase));
			obj.Start();
			// Returns 0 because Start produces no value for Lua.
			return 0;
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error. The null message leaves the wording to
			// toluaL_exception, and this callback returns whatever that call returns.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnEnable
	(
		System.IntPtr L
	)
	{
		try
		{
			// Same shape as Start: one argument (the instance), a direct call, and no results
			// pushed.
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)ToLua.CheckObject(L, 1, typeof(HedgehogTeam.EasyTouch.QuickBase));
			obj.OnEnable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDisable
	(
		System.IntPtr L
	)
	{
		try
		{
			// Same shape as Start: one argument, a direct call, and no values returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)ToLua.CheckObject(L, 1, typeof(HedgehogTeam.EasyTouch.QuickBase));
			obj.OnDisable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnabledQuickComponent
	(
		System.IntPtr L
	)
	{
		try
		{
			// Needs two arguments: the instance at index 1 and a string at index 2. For example,
			// obj:EnabledQuickComponent("name") from Lua arrives here with a count of 2.
			ToLua.CheckArgsCount(L, 2);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)ToLua.CheckObject(L, 1, typeof(HedgehogTeam.EasyTouch.QuickBase));
			// Reads the string parameter through CheckString, so a wrong-typed argument is
			// reported before the component method runs.
			string arg0 = ToLua.CheckString(L, 2);
			obj.EnabledQuickComponent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DisabledQuickComponent
	(
		System.IntPtr L
	)
	{
		try
		{
			// Mirrors EnabledQuickComponent: the instance plus one string, and nothing is
			// returned.
			ToLua.CheckArgsCount(L, 2);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)ToLua.CheckObject(L, 1, typeof(HedgehogTeam.EasyTouch.QuickBase));
			string arg0 = ToLua.CheckString(L, 2);
			obj.DisabledQuickComponent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DisabledAllSwipeExcepted
	(
		System.IntPtr L
	)
	{
		try
		{
			// Same two-argument pattern: the instance plus one string is passed straight to the
			// component method.
			ToLua.CheckArgsCount(L, 2);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)ToLua.CheckObject(L, 1, typeof(HedgehogTeam.EasyTouch.QuickBase));
			string arg0 = ToLua.CheckString(L, 2);
			obj.DisabledAllSwipeExcepted(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality
	(
		System.IntPtr L
	)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Uses ToObject without a type check, so either operand may be nil or any object. A
			// non-Unity object makes the cast throw, and the catch block reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, not reference identity. Under Unity's rules
			// a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// Pushes one boolean, so the function returns 1.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_quickActionName(System.IntPtr L)
	{
		// Declared outside the try block so that the catch block can tell whether the instance was
		// nil.
		object o = null;

		try
		{
			// ToObject does not check the type. If index 1 is nil, o stays null and the field read
			// on the next lines throws. The catch block then gives the nil-index message.
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			string ret = obj.quickActionName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Chooses the error text. When o is null, Lua sees "attempt to index quickActionName
			// on a nil value". Otherwise the original exception message is passed through.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index quickActionName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isMultiTouch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// Same getter pattern as quickActionName: read the field, push it as a Lua boolean,
			// and return one value.
			bool ret = obj.isMultiTouch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isMultiTouch on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_is2Finger(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			bool ret = obj.is2Finger;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index is2Finger on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isOnTouch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// Same getter pattern: the field is pushed as a Lua boolean.
			bool ret = obj.isOnTouch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isOnTouch on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_enablePickOverUI(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			bool ret = obj.enablePickOverUI;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enablePickOverUI on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_resetPhysic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			bool ret = obj.resetPhysic;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index resetPhysic on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_directAction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			HedgehogTeam.EasyTouch.QuickBase.DirectAction ret = obj.directAction;
			// The enum is boxed as System.Enum so that the enum overload of ToLua.Push is picked,
			// not a plain integer push.
			ToLua.Push(L, (System.Enum)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index directAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_axesAction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction ret = obj.axesAction;
			// Same enum handling as directAction: the value is boxed as System.Enum so the enum
			// Push overload is used.
			ToLua.Push(L, (System.Enum)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index axesAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sensibility(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			float ret = obj.sensibility;
			// The float is widened to a Lua number, a double. For example, 0.1f reaches Lua as
			// about 0.100000001.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sensibility on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_directCharacterController(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			UnityEngine.CharacterController ret = obj.directCharacterController;
			// The cast to UnityEngine.Object selects the Unity-object overload of Push for the
			// stored controller.
			ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index directCharacterController on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_inverseAxisValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			bool ret = obj.inverseAxisValue;
			// Same boolean getter pattern as the others: read the field, push it and return 1.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index inverseAxisValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_quickActionName(System.IntPtr L)
	{
		object o = null;

		try
		{
			// In setters the instance is at index 1 and the new value is at index 2. The same nil
			// check applies as in the getters.
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// The value is validated by CheckString. A type error is caught below and reported
			// with the exception's own message, because o is already non-null at that point.
			string arg0 = ToLua.CheckString(L, 2);
			obj.quickActionName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index quickActionName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isMultiTouch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// luaL_checkboolean validates argument 2 as a boolean before the field is assigned.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isMultiTouch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isMultiTouch on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_is2Finger(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// Same boolean setter pattern as isMultiTouch.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.is2Finger = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index is2Finger on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isOnTouch(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isOnTouch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isOnTouch on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enablePickOverUI(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// The field is assigned only after argument 2 passes the boolean check.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enablePickOverUI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enablePickOverUI on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_resetPhysic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.resetPhysic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index resetPhysic on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_directAction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// CheckObject is given the enum type, so the value is validated before it is cast to
			// DirectAction.
			HedgehogTeam.EasyTouch.QuickBase.DirectAction arg0 = (HedgehogTeam.EasyTouch.QuickBase.DirectAction)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.QuickBase.DirectAction));
			obj.directAction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index directAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_axesAction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// Same enum check as directAction, here against AffectedAxesAction.
			HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction arg0 = (HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction));
			obj.axesAction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index axesAction on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sensibility(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// luaL_checknumber returns a double, which is narrowed to float. Very large values
			// become infinity, and fine fractions lose precision: 0.1 is stored as 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.sensibility = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sensibility on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_directCharacterController(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// CheckUnityObject validates that argument 2 is a CharacterController before the cast
			// and assignment.
			UnityEngine.CharacterController arg0 = (UnityEngine.CharacterController)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.CharacterController));
			obj.directCharacterController = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index directCharacterController on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_inverseAxisValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.QuickBase obj = (HedgehogTeam.EasyTouch.QuickBase)o;
			// The last boolean setter follows the same steps: check argument 2, assign the field
			// and return 0.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.inverseAxisValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index inverseAxisValue on a nil value" : e.Message);
		}
	}
}
