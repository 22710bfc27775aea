/// <summary>
/// Binds SpineManager to Lua: Register opens the class, attaches each static SpineManager method
/// under its Lua name along with a New constructor and __tostring, then closes it. Every wrapper
/// except New checks the exact argument count, reads slot 1 as a UnityEngine.GameObject through
/// CheckUnityObject, converts the remaining slots in order, calls the static method and returns how
/// many values it pushed. Because the targets are static, no receiver sits on the stack, so scripts
/// call them with dot syntax, e.g. SpineManager.Play(go, s, b). A colon call adds the class as an
/// extra first argument and fails the count check. Exceptions become Lua errors through
/// toluaL_exception.
/// </summary>
public class SpineManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Each RegFunction ties a Lua name to a wrapper below. Several names come as plain and
		// UI-prefixed pairs that share an argument layout.
		L.BeginClass(typeof(SpineManager), typeof(System.Object));
		L.RegFunction("GetSize", GetSize);
		L.RegFunction("Alpha", Alpha);
		L.RegFunction("UIAlpha", UIAlpha);
		L.RegFunction("Color", Color);
		L.RegFunction("GetSpineColor", GetSpineColor);
		L.RegFunction("FlipX", FlipX);
		L.RegFunction("FlipY", FlipY);
		L.RegFunction("RegisterAnimationCallback", RegisterAnimationCallback);
		L.RegFunction("UIRegisterAnimationCallback", UIRegisterAnimationCallback);
		L.RegFunction("Play", Play);
		L.RegFunction("Skin", Skin);
		L.RegFunction("UISkin", UISkin);
		L.RegFunction("SkinName", SkinName);
		L.RegFunction("UISpeed", UISpeed);
		L.RegFunction("Speed", Speed);
		L.RegFunction("getAnimationTime", getAnimationTime);
		L.RegFunction("setSkeletonData", setSkeletonData);
		L.RegFunction("UIReset", UIReset);
		L.RegFunction("Reset", Reset);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Continue", Continue);
		L.RegFunction("Attach", Attach);
		L.RegFunction("AnimateName", AnimateName);
		L.RegFunction("Order", Order);
		L.RegFunction("Layer", Layer);
		L.RegFunction("UIPlay", UIPlay);
		L.RegFunction("ChangeMask", ChangeMask);
		L.RegFunction("New", _CreateSpineManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Only a zero-argument call constructs an instance; SpineManager.New(x) with any argument
	/// raises the ctor error rather than ignoring the extra value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSpineManager(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SpineManager obj = new SpineManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SpineManager.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// CheckUnityObject raises a Lua error when slot 1 is not a GameObject; the Vector2 result is
	/// pushed back as one value through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Vector2 o = SpineManager.GetSize(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The number in slot 2 arrives as a double and is narrowed to float, with no range enforced by
	/// this wrapper.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Alpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SpineManager.Alpha(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Same checks and layout as Alpha, forwarded to the UI variant.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIAlpha(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SpineManager.UIAlpha(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// ToLua.ToColor converts slot 2 to a UnityEngine.Color before the call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Color(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
			SpineManager.Color(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// One argument; the Color result is pushed back as a single Lua value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpineColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Color o = SpineManager.GetSpineColor(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// luaL_checkboolean reads slot 2 as the flag, and FlipY below uses the same layout.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FlipX(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SpineManager.FlipX(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FlipY(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SpineManager.FlipY(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Slots 2 and 3 must both be Lua functions; they are handed on as LuaFunction references in
	/// stack order, so swapping them in the script swaps their roles.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterAnimationCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			SpineManager.RegisterAnimationCallback(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Identical checks to RegisterAnimationCallback, forwarded to the UI variant.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIRegisterAnimationCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			SpineManager.UIRegisterAnimationCallback(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Three slots: a GameObject, a string and a boolean, passed in that order. Nothing is
	/// returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			SpineManager.Play(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Takes a GameObject and a string and returns nothing, unlike UISkin below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Skin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			SpineManager.Skin(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Unlike Skin, this returns a string, which is pushed with lua_pushstring as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UISkin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string o = SpineManager.UISkin(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reads only the GameObject and pushes one string back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SkinName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string o = SpineManager.SkinName(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The float in slot 2 is narrowed from the Lua double just as in Speed below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UISpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SpineManager.UISpeed(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Speed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SpineManager.Speed(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Takes a GameObject and a string and pushes the float result back as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getAnimationTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			float o = SpineManager.getAnimationTime(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Both slots hold Unity objects, and slot 2 must be a Spine.Unity.SkeletonDataAsset, checked
	/// by CheckUnityObject the same way as the GameObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setSkeletonData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			Spine.Unity.SkeletonDataAsset arg1 = (Spine.Unity.SkeletonDataAsset)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Spine.Unity.SkeletonDataAsset));
			SpineManager.setSkeletonData(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// A single GameObject argument, which is also the layout of Reset, Pause and Continue below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIReset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			SpineManager.UIReset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			SpineManager.Reset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			SpineManager.Pause(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Continue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			SpineManager.Continue(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Slots 1 and 3 are both GameObjects with a string between them. Both slots pass the same type
	/// check, so swapping the two objects still passes and silently changes the call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Attach(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.GameObject));
			SpineManager.Attach(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reads only the GameObject and pushes one string result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AnimateName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string o = SpineManager.AnimateName(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The number is truncated to int, so 1.8 becomes 1 and -1.8 becomes -1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Order(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SpineManager.Order(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The second argument is a string, checked by CheckString.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Layer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			SpineManager.Layer(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Same layout as Play: a GameObject, a string and a boolean, forwarded to the UI variant.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			SpineManager.UIPlay(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Slot 2 is narrowed from a Lua double to float before the call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeMask(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SpineManager.ChangeMask(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
