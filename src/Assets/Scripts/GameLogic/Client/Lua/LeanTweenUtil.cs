using UnityEngine;
using LuaInterface;

public class LeanTweenUtil
{
	public static Vector3[] GetSplineVector(GameObject pathObject)
	{
		LeanTweenPath l = pathObject.GetComponent<LeanTweenPath>();
		if (l != null)
		{
			return l.splineVector();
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
