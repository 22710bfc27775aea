/*
 * Builds C# delegates over UnityEngine.Vector2 (Predicate, Action and Comparison) that forward
 * each call to a Lua function. When a Lua table is given, it is passed first, as in a method-style
 * call. CreateVector2Delegate is the entry point. It gives null for any other delegate type, and
 * DelegateFactory.CreateDelegate reads that null as a signal to go on to its dictionary lookup.
 */
using System;
using LuaInterface;
using UnityEngine;

public static partial class DelegateFactory
{
	static Delegate CreateVector2Delegate(Type t, LuaFunction func, LuaTable self = null)
	{
		// Matching uses exact Type equality, so only these three closed generic types are handled
		// here.
		if (t == typeof(System.Predicate<UnityEngine.Vector2>))
		{
			return System_Predicate_UnityEngine_Vector2(func, self);
		}
		else if (t == typeof(System.Action<UnityEngine.Vector2>))
		{
			return System_Action_UnityEngine_Vector2(func, self);
		}
		else if (t == typeof(System.Comparison<UnityEngine.Vector2>))
		{
			return System_Comparison_UnityEngine_Vector2(func, self);
		}

		return null;
	}

	public static Delegate System_Predicate_UnityEngine_Vector2(LuaFunction func, LuaTable self = null)
	{
		System.Predicate<UnityEngine.Vector2> d = (param0) =>
		{
			// The null check runs each time the delegate is invoked, not when it is built. A
			// delegate made without a function answers false instead of throwing.
			if (func == null) return false;
			// The last type argument of Invoke is the Lua result type. When self is non-null it
			// becomes the first Lua argument, so the Lua side receives (self, vector).
			return self != null ? func.Invoke<LuaTable, UnityEngine.Vector2, bool>(self, param0) : func.Invoke<UnityEngine.Vector2, bool>(param0);
		};
		return d;
	}

	public static Delegate System_Action_UnityEngine_Vector2(LuaFunction func, LuaTable self = null)
	{
		System.Action<UnityEngine.Vector2> d = (param0) =>
		{
			if (func == null) return;
			if (self != null) func.Call(self, param0); else func.Call(param0);
		};
		return d;
	}

	public static Delegate System_Comparison_UnityEngine_Vector2(LuaFunction func, LuaTable self = null)
	{
		System.Comparison<UnityEngine.Vector2> d = (param0, param1) =>
		{
			// A missing function makes every pair compare as equal, so a sort driven by this
			// delegate leaves the order undetermined instead of failing.
			if (func == null) return 0;
			return self != null ? func.Invoke<LuaTable, UnityEngine.Vector2, UnityEngine.Vector2, int>(self, param0, param1) : func.Invoke<UnityEngine.Vector2, UnityEngine.Vector2, int>(param0, param1);
		};
		return d;
	}
}
