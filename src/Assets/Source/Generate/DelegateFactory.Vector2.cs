using System;
using LuaInterface;
using UnityEngine;

public static partial class DelegateFactory
{
	static Delegate CreateVector2Delegate(Type t, LuaFunction func)
	{
		if (t == typeof(System.Predicate<UnityEngine.Vector2>))
		{
			return System_Predicate_UnityEngine_Vector2(func);
		}
		else if (t == typeof(System.Action<UnityEngine.Vector2>))
		{
			return System_Action_UnityEngine_Vector2(func);
		}
		else if (t == typeof(System.Comparison<UnityEngine.Vector2>))
		{
			return System_Comparison_UnityEngine_Vector2(func);
		}

		return null;
	}

	public static Delegate System_Predicate_UnityEngine_Vector2(LuaFunction func)
	{
		System.Predicate<UnityEngine.Vector2> d = (param0) =>
		{
			return func.Invoke<UnityEngine.Vector2, bool>(param0);
		};
		return d;
	}

	public static Delegate System_Action_UnityEngine_Vector2(LuaFunction func)
	{
		System.Action<UnityEngine.Vector2> d = (param0) =>
		{
			func.Call(param0);
		};
		return d;
	}

	public static Delegate System_Comparison_UnityEngine_Vector2(LuaFunction func)
	{
		System.Comparison<UnityEngine.Vector2> d = (param0, param1) =>
		{
			return func.Invoke<UnityEngine.Vector2, UnityEngine.Vector2, int>(param0, param1);
		};
		return d;
	}
}
