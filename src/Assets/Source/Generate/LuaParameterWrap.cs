/*
 * Exposes a LuaParameter component to Lua scripts through the tolua binding layer. Register
 * declares the class with MonoBehaviour as its base and attaches eleven lookup functions, the
 * equality and string conversion metamethods, and a getter/setter pair for groupName and for each
 * of ten item lists. Each callback reads its arguments from the Lua stack of the IntPtr state,
 * calls the matching LuaParameter member, pushes any result and returns how many values it left
 * for Lua. Exceptions are caught inside every callback and passed to LuaDLL.toluaL_exception
 * rather than propagating out of the callback.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class LuaParameterWrap
{
	/// <summary>
	/// Must run against the LuaState before any Lua code uses LuaParameter. Each RegFunction and
	/// RegVar call binds a Lua-side key to a static callback, so changing a key string here changes
	/// the name Lua scripts must use.
	/// </summary>
	public static void Register(LuaState L)
	{
		// MonoBehaviour is passed as the base type, so the Lua class is tied to that binding as
		// its parent. Every registration below has to sit between BeginClass and EndClass.
		L.BeginClass(typeof(LuaParameter), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("getCurve", new LuaCSFunction(LuaParameterWrap.getCurve));
		L.RegFunction("getSkeleton", new LuaCSFunction(LuaParameterWrap.getSkeleton));
		L.RegFunction("getGameObject", new LuaCSFunction(LuaParameterWrap.getGameObject));
		L.RegFunction("getGameObjectNames", new LuaCSFunction(LuaParameterWrap.getGameObjectNames));
		L.RegFunction("getSprite", new LuaCSFunction(LuaParameterWrap.getSprite));
		L.RegFunction("getTexture2D", new LuaCSFunction(LuaParameterWrap.getTexture2D));
		L.RegFunction("getAudioClip", new LuaCSFunction(LuaParameterWrap.getAudioClip));
		L.RegFunction("getString", new LuaCSFunction(LuaParameterWrap.getString));
		L.RegFunction("getVideoClip", new LuaCSFunction(LuaParameterWrap.getVideoClip));
		L.RegFunction("getTextAsset", new LuaCSFunction(LuaParameterWrap.getTextAsset));
		L.RegFunction("getMaterial", new LuaCSFunction(LuaParameterWrap.getMaterial));
		// __eq is the Lua metamethod for ==, so comparing two wrapped objects in Lua runs
		// op_Equality.
		L.RegFunction("__eq", new LuaCSFunction(LuaParameterWrap.op_Equality));
		// String conversion uses the shared ToLua.op_ToString helper rather than a callback in
		// this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one field name: reading obj.groupName in Lua
		// runs get_groupName, and assigning to it runs set_groupName.
		L.RegVar("groupName", new LuaCSFunction(LuaParameterWrap.get_groupName), new LuaCSFunction(LuaParameterWrap.set_groupName));
		L.RegVar("animCurveList", new LuaCSFunction(LuaParameterWrap.get_animCurveList), new LuaCSFunction(LuaParameterWrap.set_animCurveList));
		L.RegVar("skeletonList", new LuaCSFunction(LuaParameterWrap.get_skeletonList), new LuaCSFunction(LuaParameterWrap.set_skeletonList));
		L.RegVar("gameObjectList", new LuaCSFunction(LuaParameterWrap.get_gameObjectList), new LuaCSFunction(LuaParameterWrap.set_gameObjectList));
		L.RegVar("spriteList", new LuaCSFunction(LuaParameterWrap.get_spriteList), new LuaCSFunction(LuaParameterWrap.set_spriteList));
		L.RegVar("texture2DList", new LuaCSFunction(LuaParameterWrap.get_texture2DList), new LuaCSFunction(LuaParameterWrap.set_texture2DList));
		L.RegVar("audioClipList", new LuaCSFunction(LuaParameterWrap.get_audioClipList), new LuaCSFunction(LuaParameterWrap.set_audioClipList));
		L.RegVar("stringList", new LuaCSFunction(LuaParameterWrap.get_stringList), new LuaCSFunction(LuaParameterWrap.set_stringList));
		L.RegVar("videoClipList", new LuaCSFunction(LuaParameterWrap.get_videoClipList), new LuaCSFunction(LuaParameterWrap.set_videoClipList));
		L.RegVar("textAssetList", new LuaCSFunction(LuaParameterWrap.get_textAssetList), new LuaCSFunction(LuaParameterWrap.set_textAssetList));
		L.RegVar("materialList", new LuaCSFunction(LuaParameterWrap.get_materialList), new LuaCSFunction(LuaParameterWrap.set_materialList));
		// Closes the registration scope opened by BeginClass.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as a native callback target, which ahead-of-time
	/// compiled platforms need before a managed method can be called from native Lua code. Lua
	/// calls this as param:getCurve(name), so slot 1 holds the LuaParameter and slot 2 holds the
	/// name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCurve(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two values are required. A dot-syntax call such as param.getCurve(name)
			// passes only one value and fails here.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject rejects a slot 1 value that is not a LuaParameter, so a wrong receiver
			// becomes an argument error instead of an invalid cast.
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			// The result is typed as object and pushed through the general ToLua.Push overload,
			// which chooses the Lua representation from the value's runtime type.
			object curve = luaParameter.getCurve(name);
			ToLua.Push(L, curve);
			// Returning 1 tells Lua that one value, the pushed lookup result, is on the stack.
			result = 1;
		}
		catch (Exception e)
		{
			// Any exception from the argument checks or the lookup is handed to toluaL_exception,
			// which reports it to Lua as an error. The null message argument differs from the
			// property accessors below, which supply their own text.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Follows the same stack contract as getCurve: self in slot 1, a name string in slot 2, and
	/// one value returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSkeleton(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string skeletonName = ToLua.CheckString(L, 2);
			object skeleton = luaParameter.getSkeleton(skeletonName);
			ToLua.Push(L, skeleton);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Looks up by name through LuaParameter.getGameObject and pushes the result, following the
	/// getCurve pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			object gameObject = luaParameter.getGameObject(name);
			ToLua.Push(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes no name, so the only expected argument is self in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getGameObjectNames(IntPtr L)
	{
		int result;
		try
		{
			// The count is one here, not two, so passing a name by mistake is rejected.
			ToLua.CheckArgsCount(L, 1);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string[] gameObjectNames = luaParameter.getGameObjectNames();
			// The cast to Array selects the ToLua.Push overload for arrays instead of the object
			// overload.
			ToLua.Push(L, (Array)gameObjectNames);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Name lookup for sprites. The stack layout and error handling match getCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSprite(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			object sprite = luaParameter.getSprite(name);
			ToLua.Push(L, sprite);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Name lookup for Texture2D entries, using the same two-argument contract as the other
	/// lookups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTexture2D(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			object texture2D = luaParameter.getTexture2D(name);
			ToLua.Push(L, texture2D);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Name lookup for audio clips, using the same two-argument contract as the other lookups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getAudioClip(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			object audioClip = luaParameter.getAudioClip(name);
			ToLua.Push(L, audioClip);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Name lookup for string entries, using the same two-argument contract as the other lookups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			// @string escapes the C# keyword so the local can share the member's name. The value
			// is pushed as an object, like the other lookup results.
			object @string = luaParameter.getString(name);
			ToLua.Push(L, @string);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Name lookup for video clips, using the same two-argument contract as the other lookups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getVideoClip(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			object videoClip = luaParameter.getVideoClip(name);
			ToLua.Push(L, videoClip);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Name lookup for text assets, using the same two-argument contract as the other lookups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTextAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			object textAsset = luaParameter.getTextAsset(name);
			ToLua.Push(L, textAsset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Name lookup for materials. It is the last of the eleven lookups registered in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getMaterial(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaParameter luaParameter = (LuaParameter)ToLua.CheckObject(L, 1, typeof(LuaParameter));
			string name = ToLua.CheckString(L, 2);
			object material = luaParameter.getMaterial(name);
			ToLua.Push(L, material);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs the __eq metamethod. Lua passes the two operands in slots 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject reads each operand without a type check. If either value is not a
			// UnityEngine.Object, the cast throws and the comparison ends as a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so this uses Unity's overloaded ==
			// operator rather than plain reference equality. Under that operator, a destroyed
			// object compares equal to null.
			bool d = lhs == rhs;
			// One boolean is pushed, so the callback returns 1.
			LuaDLL.lua_pushboolean(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter bound by RegVar. Lua passes only the indexed object in slot 1, and no argument count
	/// is checked.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_groupName(IntPtr L)
	{
		// obj is declared outside the try block so the catch block can tell whether slot 1 held a
		// value at all.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The cast is unchecked. A nil slot gives null, and the field read below then throws.
			// A value of another type throws on the cast.
			LuaParameter luaParameter = (LuaParameter)obj;
			string groupName = luaParameter.groupName;
			LuaDLL.lua_pushstring(L, groupName);
			result = 1;
		}
		catch (Exception e)
		{
			// The message depends on obj. Example: reading groupName through a nil receiver leaves
			// obj null, the field read throws, and Lua receives "attempt to index groupName on a
			// nil value". A non-null receiver keeps the exception's own message.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index groupName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same getter pattern as get_groupName, but the value is a List of AnimCurveItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animCurveList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.AnimCurveItem> animCurveList = luaParameter.animCurveList;
			// The list is pushed with ToLua.PushObject rather than the general Push used by the
			// lookup functions.
			ToLua.PushObject(L, animCurveList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index animCurveList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for skeletonList. The nil-receiver message names skeletonList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skeletonList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.SkeletonItem> skeletonList = luaParameter.skeletonList;
			ToLua.PushObject(L, skeletonList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index skeletonList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for gameObjectList. The cast and error handling match get_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gameObjectList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.GameObjectItem> gameObjectList = luaParameter.gameObjectList;
			ToLua.PushObject(L, gameObjectList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index gameObjectList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for spriteList. The cast and error handling match get_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spriteList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.SpriteItem> spriteList = luaParameter.spriteList;
			ToLua.PushObject(L, spriteList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index spriteList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for texture2DList. The cast and error handling match get_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_texture2DList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.Texture2DItem> texture2DList = luaParameter.texture2DList;
			ToLua.PushObject(L, texture2DList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index texture2DList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for audioClipList. The cast and error handling match get_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioClipList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.AudioClipItem> audioClipList = luaParameter.audioClipList;
			ToLua.PushObject(L, audioClipList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index audioClipList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for stringList. The cast and error handling match get_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_stringList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.StringItem> stringList = luaParameter.stringList;
			ToLua.PushObject(L, stringList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index stringList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for videoClipList. The cast and error handling match get_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_videoClipList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.VideoClipItem> videoClipList = luaParameter.videoClipList;
			ToLua.PushObject(L, videoClipList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index videoClipList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for textAssetList. The cast and error handling match get_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_textAssetList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.TextAssetItem> textAssetList = luaParameter.textAssetList;
			ToLua.PushObject(L, textAssetList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index textAssetList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for materialList, the last of the ten list getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_materialList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.MaterialItem> materialList = luaParameter.materialList;
			ToLua.PushObject(L, materialList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index materialList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter bound by RegVar. Slot 1 holds the object being assigned into, and slot 2 holds the
	/// new value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_groupName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			// Slot 2 is checked before the field is written, so a rejected value leaves groupName
			// unchanged.
			string groupName = ToLua.CheckString(L, 2);
			luaParameter.groupName = groupName;
			// A setter leaves no values for Lua, so it returns 0.
			result = 0;
		}
		catch (Exception e)
		{
			// The nil-receiver message matches the getter's, so reads and writes on nil report the
			// same text.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index groupName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for animCurveList. It replaces the component's list as a whole.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_animCurveList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			// CheckObject requires slot 2 to be a List of exactly AnimCurveItem. Any other value
			// raises an error before the assignment.
			List<LuaParameter.AnimCurveItem> animCurveList = (List<LuaParameter.AnimCurveItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.AnimCurveItem>));
			// The field is reassigned rather than merged, so entries in the previous list are no
			// longer reachable through animCurveList.
			luaParameter.animCurveList = animCurveList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index animCurveList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for skeletonList. It follows the same check-then-replace order as set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skeletonList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.SkeletonItem> skeletonList = (List<LuaParameter.SkeletonItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.SkeletonItem>));
			luaParameter.skeletonList = skeletonList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index skeletonList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for gameObjectList. It follows the same check-then-replace order as
	/// set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gameObjectList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.GameObjectItem> gameObjectList = (List<LuaParameter.GameObjectItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.GameObjectItem>));
			luaParameter.gameObjectList = gameObjectList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index gameObjectList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for spriteList. It follows the same check-then-replace order as set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spriteList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.SpriteItem> spriteList = (List<LuaParameter.SpriteItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.SpriteItem>));
			luaParameter.spriteList = spriteList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index spriteList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for texture2DList. It follows the same check-then-replace order as set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_texture2DList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.Texture2DItem> texture2DList = (List<LuaParameter.Texture2DItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.Texture2DItem>));
			luaParameter.texture2DList = texture2DList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index texture2DList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for audioClipList. It follows the same check-then-replace order as set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioClipList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.AudioClipItem> audioClipList = (List<LuaParameter.AudioClipItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.AudioClipItem>));
			luaParameter.audioClipList = audioClipList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index audioClipList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for stringList. It follows the same check-then-replace order as set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_stringList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.StringItem> stringList = (List<LuaParameter.StringItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.StringItem>));
			luaParameter.stringList = stringList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index stringList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for videoClipList. It follows the same check-then-replace order as set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_videoClipList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.VideoClipItem> videoClipList = (List<LuaParameter.VideoClipItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.VideoClipItem>));
			luaParameter.videoClipList = videoClipList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index videoClipList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for textAssetList. It follows the same check-then-replace order as set_animCurveList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_textAssetList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			List<LuaParameter.TextAssetItem> textAssetList = (List<LuaParameter.TextAssetItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.TextAssetItem>));
			luaParameter.textAssetList = textAssetList;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index textAssetList on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for materialList, the last of the ten list setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_materialList(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaParameter luaParameter = (LuaParameter)obj;
			// Slot 2 must be a List of MaterialItem, or the assignment below never runs.
			List<LuaParameter.MaterialItem> materialList = (List<LuaParameter.MaterialItem>)ToLua.CheckObject(L, 2, typeof(List<LuaParameter.MaterialItem>));
			luaParameter.materialList = materialList;
			result = 0;
		}
		catch (Exception e)
		{
			// As in every accessor, a null receiver is reported with the "attempt to index" text
			// instead of the raw exception message.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index materialList on a nil value");
		}
		return result;
	}
}
