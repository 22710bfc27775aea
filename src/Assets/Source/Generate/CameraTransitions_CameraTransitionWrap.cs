/*
 * Exposes the CameraTransition component to Lua through the ToLua binding layer. Register builds a
 * class table with MonoBehaviour as its base type. It binds two methods, an equality and a
 * tostring metamethod, and a getter and setter for each property, and it must run against a
 * LuaState before any script uses the type. Each callback gets the raw Lua state, reads the target
 * component from stack slot 1 and any new value from slot 2 or later, and returns how many results
 * it pushed. A managed exception inside a callback is caught and handed back to Lua as a Lua error
 * rather than escaping into native code.
 */
using System;
using CameraTransitions;
using LuaInterface;
using UnityEngine;

public class CameraTransitions_CameraTransitionWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call sits between BeginClass and EndClass so that it attaches
	/// to the CameraTransition table opened here.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type links this table to the base class's bindings, so
		// inherited members are not registered again here.
		L.BeginClass(typeof(CameraTransition), typeof(MonoBehaviour));
		L.RegFunction("DoTransition", DoTransition);
		L.RegFunction("CheckTransition", CheckTransition);
		// Lua's == on two wrapped components goes through op_Equality below, which uses Unity's
		// object comparison instead of comparing the Lua values themselves.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("onFirstFrame", get_onFirstFrame, set_onFirstFrame);
		L.RegVar("onLastFrame", get_onLastFrame, set_onLastFrame);
		L.RegVar("Transition", get_Transition, set_Transition);
		L.RegVar("Progress", get_Progress, set_Progress);
		L.RegVar("FromCamera", get_FromCamera, set_FromCamera);
		L.RegVar("ToCamera", get_ToCamera, set_ToCamera);
		L.RegVar("Time", get_Time, set_Time);
		// IsRunning has a getter only: the null setter means no assignment path is registered for
		// it.
		L.RegVar("IsRunning", get_IsRunning, null);
		L.RegVar("ProgressMode", get_ProgressMode, set_ProgressMode);
		L.RegVar("RenderTextureMode", get_RenderTextureMode, set_RenderTextureMode);
		L.RegVar("RenderTextureSize", get_RenderTextureSize, set_RenderTextureSize);
		L.RegVar("RenderTextureUpdateMode", get_RenderTextureUpdateMode, set_RenderTextureUpdateMode);
		L.RegVar("InvertRenderTexture", get_InvertRenderTexture, set_InvertRenderTexture);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native Lua callback so it can be handed to the Lua
	/// runtime on ahead-of-time compiled platforms; every callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoTransition(IntPtr L)
	{
		try
		{
			// num counts every value on the stack, including the component in slot 1, and it sizes
			// the trailing params array below.
			int num = LuaDLL.lua_gettop(L);
			// The long form (component, effect, two cameras, duration, ease type, ease mode) is
			// tested first because the short form's trailing params take any object. A call
			// carrying ease values would also pass the second check and have them land in
			// paramsObject. From slot 8 on, every value becomes an extra: a call with 9 values
			// gives num - 7 = 2 objects.
			if (TypeChecker.CheckTypes(L, 1, typeof(CameraTransition), typeof(CameraTransitionEffects), typeof(Camera), typeof(Camera), typeof(float), typeof(EaseType), typeof(EaseMode)) && TypeChecker.CheckParamsType(L, typeof(object), 8, num - 7))
			{
				CameraTransition cameraTransition = (CameraTransition)ToLua.ToObject(L, 1);
				CameraTransitionEffects transition = (CameraTransitionEffects)ToLua.ToObject(L, 2);
				Camera fromCamera = (Camera)ToLua.ToObject(L, 3);
				Camera toCamera = (Camera)ToLua.ToObject(L, 4);
				// Slot 5 already passed the float check, so the unchecked lua_tonumber is enough
				// here; the Lua double is narrowed to float.
				float time = (float)LuaDLL.lua_tonumber(L, 5);
				EaseType ease_Type = (EaseType)ToLua.ToObject(L, 6);
				EaseMode ease_Mode = (EaseMode)ToLua.ToObject(L, 7);
				object[] paramsObject = ToLua.ToParamsObject(L, 8, num - 7);
				cameraTransition.DoTransition(transition, fromCamera, toCamera, time, ease_Type, ease_Mode, paramsObject);
				return 0;
			}
			// In the short form the extras start at slot 6, so a call with exactly five values
			// gives num - 5 = 0 extra objects.
			if (TypeChecker.CheckTypes(L, 1, typeof(CameraTransition), typeof(CameraTransitionEffects), typeof(Camera), typeof(Camera), typeof(float)) && TypeChecker.CheckParamsType(L, typeof(object), 6, num - 5))
			{
				CameraTransition cameraTransition = (CameraTransition)ToLua.ToObject(L, 1);
				CameraTransitionEffects transition = (CameraTransitionEffects)ToLua.ToObject(L, 2);
				Camera fromCamera = (Camera)ToLua.ToObject(L, 3);
				Camera toCamera = (Camera)ToLua.ToObject(L, 4);
				float time = (float)LuaDLL.lua_tonumber(L, 5);
				object[] paramsObject = ToLua.ToParamsObject(L, 6, num - 5);
				cameraTransition.DoTransition(transition, fromCamera, toCamera, time, paramsObject);
				return 0;
			}
			// Reached only when neither signature matches; it raises a Lua error naming the method
			// instead of returning a result.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: CameraTransitions.CameraTransition.DoTransition");
		}
		catch (Exception e)
		{
			// Any managed exception, including a failed cast or one thrown inside DoTransition
			// itself, becomes a Lua error through this call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckTransition(IntPtr L)
	{
		try
		{
			// Exactly two values, the component and the effect, are required. Unlike the plain
			// ToObject casts in the getters, CheckObject raises a Lua error if either slot holds
			// the wrong type.
			ToLua.CheckArgsCount(L, 2);
			CameraTransition cameraTransition = (CameraTransition)ToLua.CheckObject(L, 1, typeof(CameraTransition));
			CameraTransitionEffects cameraTransitionEffects = (CameraTransitionEffects)ToLua.CheckObject(L, 2, typeof(CameraTransitionEffects));
			bool flag = cameraTransition.CheckTransition(cameraTransitionEffects);
			// One boolean is left on the stack, hence the return value of 1.
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, so a destroyed component compares equal
			// to null, and two wrappers of the same component compare equal.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onFirstFrame(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil component (o still null) from
		// any other failure. A nil slot 1 casts to null, the member access then throws, and Lua
		// sees "attempt to index onFirstFrame on a nil value".
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds some other type the cast throws while o is already set, so the catch
			// reports the exception's own message instead of the nil text; every getter and setter
			// below follows this same pattern.
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.On_FirstFrame ret = cameraTransition.onFirstFrame;
			ToLua.PushObject(L, ret);
			// A getter leaves exactly one value on the stack and returns 1.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index onFirstFrame on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onLastFrame(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			// onLastFrame is typed with the same On_FirstFrame delegate as onFirstFrame, so one
			// callback shape serves both ends of a transition.
			CameraTransition.On_FirstFrame ret = cameraTransition.onLastFrame;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index onLastFrame on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Transition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransitionEffects transition = cameraTransition.Transition;
			ToLua.Push(L, transition);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Transition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Progress(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			float progress = cameraTransition.Progress;
			// The float progress widens to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, progress);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Progress on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FromCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			Camera fromCamera = cameraTransition.FromCamera;
			ToLua.Push(L, fromCamera);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index FromCamera on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ToCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			Camera toCamera = cameraTransition.ToCamera;
			ToLua.Push(L, toCamera);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index ToCamera on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Time(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			float time = cameraTransition.Time;
			// Time is returned as a Lua number widened from float, the same value DoTransition
			// receives as its duration argument.
			LuaDLL.lua_pushnumber(L, time);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Time on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsRunning(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			bool isRunning = cameraTransition.IsRunning;
			// The state is read fresh on each access; nothing is cached in the wrapper.
			LuaDLL.lua_pushboolean(L, isRunning);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index IsRunning on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ProgressMode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.ProgressModes progressMode = cameraTransition.ProgressMode;
			ToLua.Push(L, progressMode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index ProgressMode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RenderTextureMode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.RenderTextureModes renderTextureMode = cameraTransition.RenderTextureMode;
			ToLua.Push(L, renderTextureMode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index RenderTextureMode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RenderTextureSize(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.RenderTextureSizes renderTextureSize = cameraTransition.RenderTextureSize;
			ToLua.Push(L, renderTextureSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index RenderTextureSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RenderTextureUpdateMode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.RenderTextureUpdateModes renderTextureUpdateMode = cameraTransition.RenderTextureUpdateMode;
			ToLua.Push(L, renderTextureUpdateMode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index RenderTextureUpdateMode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InvertRenderTexture(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			bool invertRenderTexture = cameraTransition.InvertRenderTexture;
			LuaDLL.lua_pushboolean(L, invertRenderTexture);
			return 1;
		}
		catch (Exception e)
		{
			// As in every accessor, the nil message names the property so a script error points at
			// the field that was read.
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index InvertRenderTexture on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onFirstFrame(IntPtr L)
	{
		object o = null;
		try
		{
			// Setters take the component from slot 1 and the new value from slot 2, which is the
			// order Lua uses for a field assignment.
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			// CheckObject raises a Lua error when slot 2 does not pass its type test for
			// On_FirstFrame, so a wrong value never reaches the component.
			CameraTransition.On_FirstFrame onFirstFrame = (CameraTransition.On_FirstFrame)ToLua.CheckObject(L, 2, typeof(CameraTransition.On_FirstFrame));
			cameraTransition.onFirstFrame = onFirstFrame;
			// A setter pushes nothing and returns 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index onFirstFrame on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onLastFrame(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.On_FirstFrame onLastFrame = (CameraTransition.On_FirstFrame)ToLua.CheckObject(L, 2, typeof(CameraTransition.On_FirstFrame));
			cameraTransition.onLastFrame = onLastFrame;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index onLastFrame on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Transition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransitionEffects effects = (CameraTransitionEffects)ToLua.CheckObject(L, 2, typeof(CameraTransitionEffects));
			cameraTransition.Transition = effects;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Transition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Progress(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			// luaL_checknumber raises a Lua error for a value that is not a number; the accepted
			// double is narrowed to float, so digits beyond float precision are dropped.
			float progress = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraTransition.Progress = progress;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Progress on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_FromCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			// Cameras are read with CheckUnityObject, the checker for UnityEngine.Object values,
			// rather than the general CheckObject used for enums and delegates.
			Camera fromCamera = (Camera)ToLua.CheckUnityObject(L, 2, typeof(Camera));
			cameraTransition.FromCamera = fromCamera;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index FromCamera on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ToCamera(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			Camera toCamera = (Camera)ToLua.CheckUnityObject(L, 2, typeof(Camera));
			cameraTransition.ToCamera = toCamera;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index ToCamera on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Time(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			// Same narrowing as Progress: a Lua number such as 0.1 is stored as the nearest float.
			float time = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraTransition.Time = time;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Time on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ProgressMode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			// The enum setters all go through CheckObject with the enum's own type, so slot 2 must
			// pass that type test or the assignment fails with a Lua error.
			CameraTransition.ProgressModes progressMode = (CameraTransition.ProgressModes)ToLua.CheckObject(L, 2, typeof(CameraTransition.ProgressModes));
			cameraTransition.ProgressMode = progressMode;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index ProgressMode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RenderTextureMode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.RenderTextureModes renderTextureMode = (CameraTransition.RenderTextureModes)ToLua.CheckObject(L, 2, typeof(CameraTransition.RenderTextureModes));
			cameraTransition.RenderTextureMode = renderTextureMode;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index RenderTextureMode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RenderTextureSize(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.RenderTextureSizes renderTextureSize = (CameraTransition.RenderTextureSizes)ToLua.CheckObject(L, 2, typeof(CameraTransition.RenderTextureSizes));
			cameraTransition.RenderTextureSize = renderTextureSize;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index RenderTextureSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_RenderTextureUpdateMode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			CameraTransition.RenderTextureUpdateModes renderTextureUpdateMode = (CameraTransition.RenderTextureUpdateModes)ToLua.CheckObject(L, 2, typeof(CameraTransition.RenderTextureUpdateModes));
			cameraTransition.RenderTextureUpdateMode = renderTextureUpdateMode;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index RenderTextureUpdateMode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InvertRenderTexture(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			CameraTransition cameraTransition = (CameraTransition)o;
			// luaL_checkboolean raises a Lua error when slot 2 is not a boolean, before the
			// component is touched.
			bool invertRenderTexture = LuaDLL.luaL_checkboolean(L, 2);
			cameraTransition.InvertRenderTexture = invertRenderTexture;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index InvertRenderTexture on a nil value" : e.Message);
		}
	}
}
