/*
 * Wraps LeanTween for Lua callers: reads a spline path's points from a GameObject and forwards
 * each update value to a Lua function.
 */
using UnityEngine;
using LuaInterface;

public class LeanTweenUtil
{
	public static Vector3[] GetSplineVector(GameObject pathObject)
	{
		LeanTweenPath path = pathObject.GetComponent<LeanTweenPath>();
		if (path != null)
		{
			return path.splineVector();
		}

		return null;
	}

	public static void SetOnUpdate(LTDescr ltDescr, LuaFunction func)
	{
		ltDescr.setOnUpdate(delegate(float value) {
			func.Call(value);
		});
	}
}
