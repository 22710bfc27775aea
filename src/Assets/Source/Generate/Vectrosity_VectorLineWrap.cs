/*
 * Exposes the Vectrosity VectorLine class to Lua scripts through the ToLua binding layer. Register
 * builds a Lua class table for VectorLine and binds each Lua name to one of the static callbacks
 * below; properties are bound as variables, and those bound with a null setter cannot be assigned
 * from Lua. Each callback receives the Lua state, reads its arguments from stack slots counted
 * from 1, calls into VectorLine, pushes any results and returns how many values it pushed.
 * Overloaded C# members are resolved inside one callback by argument count and a chain of type
 * checks, where the first matching branch wins and a Lua error is raised when none matches. Any
 * .NET exception is caught and turned into a Lua error so it never unwinds into the native Lua
 * caller.
 */
using System;
using LuaInterface;
using UnityEngine;
using Vectrosity;
using System.Collections.Generic;

/// <summary>
/// Holds no fields; every callback works only on the Lua stack it is handed and on VectorLine's own
/// instance or static members, so callbacks can be called in any order once Register has run.
/// </summary>
public class Vectrosity_VectorLineWrap
{
	/// <summary>
	/// Must run on a LuaState before any Lua code touches VectorLine. BeginClass opens the class
	/// table and EndClass closes it, so every RegFunction and RegVar has to sit between them.
	/// Several Lua names, such as SetColor or MakeCircle, stand for a whole family of C# overloads
	/// that the matching callback sorts out at call time from the arguments it receives.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VectorLine), typeof(System.Object), null);
		// Names registered with RegFunction are callable from Lua; instance methods expect the
		// line itself as the first argument, which the colon call form supplies, while static ones
		// such as Version take no receiver.
		L.RegFunction("Version", new LuaCSFunction(Version));
		L.RegFunction("Resize", new LuaCSFunction(Resize));
		L.RegFunction("AddNormals", new LuaCSFunction(AddNormals));
		L.RegFunction("AddTangents", new LuaCSFunction(AddTangents));
		L.RegFunction("CalculateTangents", new LuaCSFunction(CalculateTangents));
		L.RegFunction("SetupVectorCanvas", new LuaCSFunction(SetupVectorCanvas));
		L.RegFunction("SetCanvasCamera", new LuaCSFunction(SetCanvasCamera));
		L.RegFunction("SetCanvas", new LuaCSFunction(SetCanvas));
		L.RegFunction("SetMask", new LuaCSFunction(SetMask));
		L.RegFunction("SetCamera3D", new LuaCSFunction(SetCamera3D));
		L.RegFunction("CameraHasMoved", new LuaCSFunction(CameraHasMoved));
		L.RegFunction("UpdateCameraInfo", new LuaCSFunction(UpdateCameraInfo));
		L.RegFunction("GetSegmentNumber", new LuaCSFunction(GetSegmentNumber));
		L.RegFunction("SetEndCapColor", new LuaCSFunction(SetEndCapColor));
		L.RegFunction("SetEndCapIndex", new LuaCSFunction(SetEndCapIndex));
		L.RegFunction("SetColor", new LuaCSFunction(SetColor));
		L.RegFunction("SetColors", new LuaCSFunction(SetColors));
		L.RegFunction("GetColor", new LuaCSFunction(GetColor));
		L.RegFunction("SetWidth", new LuaCSFunction(SetWidth));
		L.RegFunction("SetWidths", new LuaCSFunction(SetWidths));
		L.RegFunction("GetWidth", new LuaCSFunction(GetWidth));
		L.RegFunction("SetLine", new LuaCSFunction(SetLine));
		L.RegFunction("SetLine3D", new LuaCSFunction(SetLine3D));
		L.RegFunction("SetRay", new LuaCSFunction(SetRay));
		L.RegFunction("SetRay3D", new LuaCSFunction(SetRay3D));
		L.RegFunction("Draw", new LuaCSFunction(Draw));
		L.RegFunction("Draw3D", new LuaCSFunction(Draw3D));
		L.RegFunction("LineManagerCheckDistance", new LuaCSFunction(LineManagerCheckDistance));
		L.RegFunction("LineManagerDisable", new LuaCSFunction(LineManagerDisable));
		L.RegFunction("LineManagerEnable", new LuaCSFunction(LineManagerEnable));
		L.RegFunction("Draw3DAuto", new LuaCSFunction(Draw3DAuto));
		L.RegFunction("StopDrawing3DAuto", new LuaCSFunction(StopDrawing3DAuto));
		L.RegFunction("BytesToVector3List", new LuaCSFunction(BytesToVector3List));
		L.RegFunction("BytesToVector2List", new LuaCSFunction(BytesToVector2List));
		L.RegFunction("Destroy", new LuaCSFunction(Destroy));
		L.RegFunction("SetDistances", new LuaCSFunction(SetDistances));
		L.RegFunction("GetLength", new LuaCSFunction(GetLength));
		L.RegFunction("GetPoint01", new LuaCSFunction(GetPoint01));
		L.RegFunction("GetPoint", new LuaCSFunction(GetPoint));
		L.RegFunction("GetPoint3D01", new LuaCSFunction(GetPoint3D01));
		L.RegFunction("GetPoint3D", new LuaCSFunction(GetPoint3D));
		L.RegFunction("SetEndCap", new LuaCSFunction(SetEndCap));
		L.RegFunction("RemoveEndCap", new LuaCSFunction(RemoveEndCap));
		L.RegFunction("Selected", new LuaCSFunction(Selected));
		L.RegFunction("MakeRect", new LuaCSFunction(MakeRect));
		L.RegFunction("MakeRoundedRect", new LuaCSFunction(MakeRoundedRect));
		L.RegFunction("MakeCircle", new LuaCSFunction(MakeCircle));
		L.RegFunction("MakeEllipse", new LuaCSFunction(MakeEllipse));
		L.RegFunction("MakeArc", new LuaCSFunction(MakeArc));
		L.RegFunction("MakeCurve", new LuaCSFunction(MakeCurve));
		L.RegFunction("MakeSpline", new LuaCSFunction(MakeSpline));
		L.RegFunction("MakeText", new LuaCSFunction(MakeText));
		L.RegFunction("MakeWireframe", new LuaCSFunction(MakeWireframe));
		L.RegFunction("MakeCube", new LuaCSFunction(MakeCube));
		// Lua builds a line with VectorLine.New(...); the C# constructor to use is picked inside
		// _CreateVectrosity_VectorLine from the argument count and types.
		L.RegFunction("New", new LuaCSFunction(_CreateVectrosity_VectorLine));
		// __tostring is the Lua metamethod behind tostring(), so printing a line from Lua is
		// handled by ToLua's shared op_ToString helper and not by any callback here.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes a getter and a setter; lineVertices, lineUVs, lineColors, lineTriangles,
		// rectTransform, is2D, isAutoDrawing and the four static variables near the end are bound
		// with a null setter, so Lua can read but not assign them.
		L.RegVar("lineVertices", new LuaCSFunction(get_lineVertices), null);
		L.RegVar("lineUVs", new LuaCSFunction(get_lineUVs), null);
		L.RegVar("lineColors", new LuaCSFunction(get_lineColors), null);
		L.RegVar("lineTriangles", new LuaCSFunction(get_lineTriangles), null);
		L.RegVar("rectTransform", new LuaCSFunction(get_rectTransform), null);
		// Variables from here on that have both callbacks can be assigned from Lua; each setter
		// reads the new value from stack slot 2 with the receiver in slot 1.
		L.RegVar("color", new LuaCSFunction(get_color), new LuaCSFunction(set_color));
		L.RegVar("is2D", new LuaCSFunction(get_is2D), null);
		L.RegVar("points2", new LuaCSFunction(get_points2), new LuaCSFunction(set_points2));
		L.RegVar("points3", new LuaCSFunction(get_points3), new LuaCSFunction(set_points3));
		L.RegVar("lineWidth", new LuaCSFunction(get_lineWidth), new LuaCSFunction(set_lineWidth));
		L.RegVar("maxWeldDistance", new LuaCSFunction(get_maxWeldDistance), new LuaCSFunction(set_maxWeldDistance));
		L.RegVar("name", new LuaCSFunction(get_name), new LuaCSFunction(set_name));
		L.RegVar("material", new LuaCSFunction(get_material), new LuaCSFunction(set_material));
		L.RegVar("texture", new LuaCSFunction(get_texture), new LuaCSFunction(set_texture));
		L.RegVar("layer", new LuaCSFunction(get_layer), new LuaCSFunction(set_layer));
		L.RegVar("active", new LuaCSFunction(get_active), new LuaCSFunction(set_active));
		L.RegVar("lineType", new LuaCSFunction(get_lineType), new LuaCSFunction(set_lineType));
		L.RegVar("capLength", new LuaCSFunction(get_capLength), new LuaCSFunction(set_capLength));
		L.RegVar("smoothWidth", new LuaCSFunction(get_smoothWidth), new LuaCSFunction(set_smoothWidth));
		L.RegVar("smoothColor", new LuaCSFunction(get_smoothColor), new LuaCSFunction(set_smoothColor));
		L.RegVar("joins", new LuaCSFunction(get_joins), new LuaCSFunction(set_joins));
		L.RegVar("isAutoDrawing", new LuaCSFunction(get_isAutoDrawing), null);
		L.RegVar("drawStart", new LuaCSFunction(get_drawStart), new LuaCSFunction(set_drawStart));
		L.RegVar("drawEnd", new LuaCSFunction(get_drawEnd), new LuaCSFunction(set_drawEnd));
		L.RegVar("endPointsUpdate", new LuaCSFunction(get_endPointsUpdate), new LuaCSFunction(set_endPointsUpdate));
		L.RegVar("endCap", new LuaCSFunction(get_endCap), new LuaCSFunction(set_endCap));
		L.RegVar("continuousTexture", new LuaCSFunction(get_continuousTexture), new LuaCSFunction(set_continuousTexture));
		L.RegVar("drawTransform", new LuaCSFunction(get_drawTransform), new LuaCSFunction(set_drawTransform));
		L.RegVar("useViewportCoords", new LuaCSFunction(get_useViewportCoords), new LuaCSFunction(set_useViewportCoords));
		L.RegVar("textureScale", new LuaCSFunction(get_textureScale), new LuaCSFunction(set_textureScale));
		L.RegVar("textureOffset", new LuaCSFunction(get_textureOffset), new LuaCSFunction(set_textureOffset));
		L.RegVar("matrix", new LuaCSFunction(get_matrix), new LuaCSFunction(set_matrix));
		L.RegVar("drawDepth", new LuaCSFunction(get_drawDepth), new LuaCSFunction(set_drawDepth));
		L.RegVar("collider", new LuaCSFunction(get_collider), new LuaCSFunction(set_collider));
		L.RegVar("trigger", new LuaCSFunction(get_trigger), new LuaCSFunction(set_trigger));
		L.RegVar("physicsMaterial", new LuaCSFunction(get_physicsMaterial), new LuaCSFunction(set_physicsMaterial));
		L.RegVar("alignOddWidthToPixels", new LuaCSFunction(get_alignOddWidthToPixels), new LuaCSFunction(set_alignOddWidthToPixels));
		// canvas, camTransformPosition, camTransformExists and lineManager read static VectorLine
		// members, so their getters never look at a receiver on the stack.
		L.RegVar("canvas", new LuaCSFunction(get_canvas), null);
		L.RegVar("camTransformPosition", new LuaCSFunction(get_camTransformPosition), null);
		L.RegVar("camTransformExists", new LuaCSFunction(get_camTransformExists), null);
		L.RegVar("lineManager", new LuaCSFunction(get_lineManager), null);
		L.EndClass();
	}

	/// <summary>
	/// Chooses a VectorLine constructor from the argument count and the types in slots 1 onward,
	/// testing branches top to bottom and stopping at the first that matches. Every branch pushes
	/// the new line and returns 1. For example New("grid", pts, 2.0) with pts a List&lt;Vector2&gt;
	/// has count 3 and passes the first check, so the string, list and width constructor runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVectrosity_VectorLine(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which at entry is the number
			// of arguments the Lua caller passed.
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes only tests slots from index 1 against the listed types; nothing is read,
			// converted or popped until a branch has passed its test.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector2>), typeof(float)))
			{
				// CheckString and CheckObject raise a Lua error themselves if the slot does not
				// hold the expected type, a second guard after the test in the condition.
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector2> arg1 = (List<Vector2>)ToLua.CheckObject(L, 2, typeof(List<Vector2>));
				// Lua numbers arrive as doubles and are narrowed to float here, so a value such as
				// 2.5 passes unchanged while long fractions lose precision.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				VectorLine obj = new VectorLine(arg0, arg1, arg2);
				// PushObject hands the new C# line to Lua as userdata; the return of 1 tells Lua
				// one result is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector3>), typeof(float)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector3> arg1 = (List<Vector3>)ToLua.CheckObject(L, 2, typeof(List<Vector3>));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				VectorLine obj = new VectorLine(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector2>), typeof(float), typeof(LineType)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector2> arg1 = (List<Vector2>)ToLua.CheckObject(L, 2, typeof(List<Vector2>));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				// The line type is read as an object through CheckObject and unboxed into the
				// LineType enum by the cast.
				LineType arg3 = (LineType)ToLua.CheckObject(L, 4, typeof(LineType));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector2>), typeof(Texture), typeof(float)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector2> arg1 = (List<Vector2>)ToLua.CheckObject(L, 2, typeof(List<Vector2>));
				// CheckUnityObject reads slot 3 as a Unity object of type Texture and raises a Lua
				// error if it is anything else.
				Texture arg2 = (Texture)ToLua.CheckUnityObject(L, 3, typeof(Texture));
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector3>), typeof(Texture), typeof(float)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector3> arg1 = (List<Vector3>)ToLua.CheckObject(L, 2, typeof(List<Vector3>));
				Texture arg2 = (Texture)ToLua.CheckUnityObject(L, 3, typeof(Texture));
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector3>), typeof(float), typeof(LineType)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector3> arg1 = (List<Vector3>)ToLua.CheckObject(L, 2, typeof(List<Vector3>));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				LineType arg3 = (LineType)ToLua.CheckObject(L, 4, typeof(LineType));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector2>), typeof(Texture), typeof(float), typeof(LineType)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector2> arg1 = (List<Vector2>)ToLua.CheckObject(L, 2, typeof(List<Vector2>));
				Texture arg2 = (Texture)ToLua.CheckUnityObject(L, 3, typeof(Texture));
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				LineType arg4 = (LineType)ToLua.CheckObject(L, 5, typeof(LineType));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector3>), typeof(Texture), typeof(float), typeof(LineType)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector3> arg1 = (List<Vector3>)ToLua.CheckObject(L, 2, typeof(List<Vector3>));
				Texture arg2 = (Texture)ToLua.CheckUnityObject(L, 3, typeof(Texture));
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				LineType arg4 = (LineType)ToLua.CheckObject(L, 5, typeof(LineType));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector3>), typeof(float), typeof(LineType), typeof(Joins)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector3> arg1 = (List<Vector3>)ToLua.CheckObject(L, 2, typeof(List<Vector3>));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				LineType arg3 = (LineType)ToLua.CheckObject(L, 4, typeof(LineType));
				// Joins is read through CheckObject and unboxed by the cast, in the same way as
				// the LineType in slot 4.
				Joins arg4 = (Joins)ToLua.CheckObject(L, 5, typeof(Joins));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector2>), typeof(float), typeof(LineType), typeof(Joins)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector2> arg1 = (List<Vector2>)ToLua.CheckObject(L, 2, typeof(List<Vector2>));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				LineType arg3 = (LineType)ToLua.CheckObject(L, 4, typeof(LineType));
				Joins arg4 = (Joins)ToLua.CheckObject(L, 5, typeof(Joins));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector2>), typeof(Texture), typeof(float), typeof(LineType), typeof(Joins)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector2> arg1 = (List<Vector2>)ToLua.CheckObject(L, 2, typeof(List<Vector2>));
				Texture arg2 = (Texture)ToLua.CheckUnityObject(L, 3, typeof(Texture));
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				LineType arg4 = (LineType)ToLua.CheckObject(L, 5, typeof(LineType));
				Joins arg5 = (Joins)ToLua.CheckObject(L, 6, typeof(Joins));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(List<Vector3>), typeof(Texture), typeof(float), typeof(LineType), typeof(Joins)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				List<Vector3> arg1 = (List<Vector3>)ToLua.CheckObject(L, 2, typeof(List<Vector3>));
				Texture arg2 = (Texture)ToLua.CheckUnityObject(L, 3, typeof(Texture));
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				LineType arg4 = (LineType)ToLua.CheckObject(L, 5, typeof(LineType));
				Joins arg5 = (Joins)ToLua.CheckObject(L, 6, typeof(Joins));
				VectorLine obj = new VectorLine(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// No branch matched the count and types: luaL_throw raises a Lua error naming the
				// constructor, and its return value is handed straight back as the callback's
				// result.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Vectrosity.VectorLine.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from the readers or from the VectorLine constructor itself are turned
			// into a Lua error here, so scripts see an error message instead of a crash.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static call with no arguments; CheckArgsCount raises a Lua error if any are passed, then the
	/// string VectorLine returns is pushed as one Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Version(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			var ret = VectorLine.Version();
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver in slot 1, new size in slot 2. The size arrives as a Lua number and the int cast
	/// truncates toward zero, so 10.9 becomes 10 and -1.5 becomes -1. Returns 0 because the call
	/// yields nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.Resize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method with no C# parameters; CheckArgsCount(L, 1) still counts the receiver that
	/// the Lua colon call places in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNormals(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			obj.AddNormals();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as AddNormals: only the receiver is accepted, and nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTangents(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			obj.AddTangents();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slot 2 is read with CheckObjectArray as a Vector3 array; the array
	/// VectorLine.CalculateTangents returns is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateTangents(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			UnityEngine.Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
			var ret = obj.CalculateTangents(arg0);
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static and argument-free; the GameObject VectorLine returns is pushed so a Lua script can
	/// keep a reference to it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetupVectorCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameObject o = VectorLine.SetupVectorCanvas();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static call taking only a Camera in slot 1; CheckUnityObject raises a Lua error for nil or
	/// any other type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCanvasCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Camera arg0 = (Camera)ToLua.CheckUnityObject(L, 1, typeof(Camera));
			VectorLine.SetCanvasCamera(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four overloads: the target can be passed as a Canvas or as a GameObject, with an optional
	/// boolean in slot 3. At each count Canvas is tested before GameObject, so a value passing both
	/// checks would go to the Canvas overload. Nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCanvas(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Canvas)))
			{
				// After CheckTypes has passed, ToObject reads the slots without a second type
				// check, unlike the Check* readers used in single-signature callbacks.
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Canvas arg0 = (Canvas)ToLua.ToObject(L, 2);
				obj.SetCanvas(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(GameObject)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				GameObject arg0 = (GameObject)ToLua.ToObject(L, 2);
				obj.SetCanvas(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Canvas), typeof(bool)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Canvas arg0 = (Canvas)ToLua.ToObject(L, 2);
				// lua_toboolean follows Lua truth rules, where nil and false give false and every
				// other value gives true; the condition has already required a boolean here.
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				obj.SetCanvas(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(GameObject), typeof(bool)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				GameObject arg0 = (GameObject)ToLua.ToObject(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				obj.SetCanvas(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetCanvas");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors SetCanvas: the mask can be a UnityEngine.UI.Mask component or a GameObject, with an
	/// optional boolean in slot 3, and the Mask forms are tested first at each count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMask(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(UnityEngine.UI.Mask)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				UnityEngine.UI.Mask arg0 = (UnityEngine.UI.Mask)ToLua.ToObject(L, 2);
				obj.SetMask(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(GameObject)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				GameObject arg0 = (GameObject)ToLua.ToObject(L, 2);
				obj.SetMask(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(UnityEngine.UI.Mask), typeof(bool)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				UnityEngine.UI.Mask arg0 = (UnityEngine.UI.Mask)ToLua.ToObject(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				obj.SetMask(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(GameObject), typeof(bool)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				GameObject arg0 = (GameObject)ToLua.ToObject(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				obj.SetMask(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetMask");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// All three overloads are static, so no receiver is expected. A call with no arguments picks
	/// the parameterless form; a single argument must be a Camera or a GameObject, with Camera
	/// tested first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCamera3D(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VectorLine.SetCamera3D();
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Camera)))
			{
				Camera arg0 = (Camera)ToLua.ToObject(L, 1);
				VectorLine.SetCamera3D(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(GameObject)))
			{
				GameObject arg0 = (GameObject)ToLua.ToObject(L, 1);
				VectorLine.SetCamera3D(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetCamera3D");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static query with no arguments; the C# bool is pushed as a Lua boolean, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CameraHasMoved(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool o = VectorLine.CameraHasMoved();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, no arguments and no result; CheckArgsCount raises a Lua error if anything is passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCameraInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			VectorLine.UpdateCameraInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; the int result is pushed with lua_pushinteger so Lua receives an integer
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSegmentNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			var ret = obj.GetSegmentNumber();
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One Color32 or two Color32 values after the receiver; each form has its own argument count,
	/// so the count alone separates them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEndCapColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Color32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				// The slot holds a boxed Color32 struct, which the cast unboxes into a local copy
				// before it is passed on.
				Color32 arg0 = (Color32)ToLua.ToObject(L, 2);
				obj.SetEndCapColor(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Color32), typeof(Color32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Color32 arg0 = (Color32)ToLua.ToObject(L, 2);
				Color32 arg1 = (Color32)ToLua.ToObject(L, 3);
				obj.SetEndCapColor(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetEndCapColor");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver, an EndCap value in slot 2 and an index in slot 3; the index is a Lua number
	/// truncated toward zero by the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEndCapIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			EndCap arg0 = (EndCap)ToLua.CheckObject(L, 2, typeof(EndCap));
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.SetEndCapIndex(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Color plus zero, one or two integer indices; two, three or four arguments map onto the three
	/// overloads. Index slots are read with lua_tonumber and truncated, so 3.0 becomes 3 and 3.9
	/// also becomes 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Color32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Color32 arg0 = (Color32)ToLua.ToObject(L, 2);
				obj.SetColor(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Color32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Color32 arg0 = (Color32)ToLua.ToObject(L, 2);
				// lua_tonumber does no checking of its own; the Int32 test in the condition is
				// what keeps non-numbers out of this slot.
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				obj.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Color32), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Color32 arg0 = (Color32)ToLua.ToObject(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.SetColor(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetColor");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver and a List&lt;Color32&gt; in slot 2; CheckObject raises a Lua error if slot 2 holds
	/// anything other than that list type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColors(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			List<Color32> arg0 = (List<Color32>)ToLua.CheckObject(L, 2, typeof(List<Color32>));
			obj.SetColors(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver and an index in slot 2, truncated by the int cast; the result is pushed with
	/// PushValue, the same way the color getter pushes its value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			var ret = obj.GetColor(arg0);
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Width plus zero, one or two integer indices, mirroring SetColor; the width is read as a
	/// float and the indices are truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWidth(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				obj.SetWidth(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				obj.SetWidth(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.SetWidth(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetWidth");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// List&lt;int&gt; is tested before List&lt;float&gt;; a list object belongs to exactly one of
	/// those types, so at most one branch can match.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWidths(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(List<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				List<System.Int32> arg0 = (List<System.Int32>)ToLua.ToObject(L, 2);
				obj.SetWidths(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(List<float>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				List<float> arg0 = (List<float>)ToLua.ToObject(L, 2);
				obj.SetWidths(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetWidths");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver and an index truncated to int; the float result becomes a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWidth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			var ret = obj.GetWidth(arg0);
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static and variadic: after the color and an optional width, every remaining slot is taken as
	/// a point. There is no count check; CheckParamsType tests every slot from the first point to
	/// the end. For (color, 2.0, a, b) with two Vector3 values, count is 4, the first branch passes
	/// and a two-element Vector3 array is built from slots 3 and 4. Forms with a width are tried
	/// first, and Vector3 points before Vector2 points.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLine(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// count - 2 is how many point slots remain after the color in slot 1 and the width in
			// slot 2.
			if (TypeChecker.CheckTypes(L, 1, typeof(Color), typeof(float)) && TypeChecker.CheckParamsType(L, typeof(Vector3), 3, count - 2))
			{
				// ToColor reads slot 1 as a Color value, the float-based color type, not the
				// Color32 used by the per-segment color calls.
				Color arg0 = ToLua.ToColor(L, 1);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				// ToParamsObject gathers the point slots into a new C# array, which VectorLine
				// receives as its params argument.
				Vector3[] argsArray1 = ToLua.ToParamsObject<Vector3>(L, 3, count - 2);
				var ret = VectorLine.SetLine(arg0, arg1, argsArray1);
				// The line VectorLine creates is pushed back so the Lua caller gets it as the
				// single result.
				ToLua.PushObject(L, ret);
				return 1;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(Color), typeof(float)) && TypeChecker.CheckParamsType(L, typeof(Vector2), 3, count - 2))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				Vector2[] argsArray1 = ToLua.ToParamsObject<Vector2>(L, 3, count - 2);
				var ret = VectorLine.SetLine(arg0, arg1, argsArray1);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(Color)) && TypeChecker.CheckParamsType(L, typeof(Vector2), 2, count - 1))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				Vector2[] argsArray1 = ToLua.ToParamsObject<Vector2>(L, 2, count - 1);
				var ret = VectorLine.SetLine(arg0, argsArray1);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(Color)) && TypeChecker.CheckParamsType(L, typeof(Vector3), 2, count - 1))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				Vector3[] argsArray1 = ToLua.ToParamsObject<Vector3>(L, 2, count - 1);
				var ret = VectorLine.SetLine(arg0, argsArray1);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetLine");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as SetLine, but only Vector3 points are accepted and VectorLine.SetLine3D is
	/// called; width-bearing calls are tried first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLine3D(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (TypeChecker.CheckTypes(L, 1, typeof(Color), typeof(float)) && TypeChecker.CheckParamsType(L, typeof(Vector3), 3, count - 2))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				Vector3[] argsArray1 = ToLua.ToParamsObject<Vector3>(L, 3, count - 2);
				var ret = VectorLine.SetLine3D(arg0, arg1, argsArray1);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(Color)) && TypeChecker.CheckParamsType(L, typeof(Vector3), 2, count - 1))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				Vector3[] argsArray1 = ToLua.ToParamsObject<Vector3>(L, 2, count - 1);
				var ret = VectorLine.SetLine3D(arg0, argsArray1);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetLine3D");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: a color and two Vector3 values, with an optional float width between the color and
	/// the vectors. Three arguments select the form without a width and four select the form with
	/// one; the new line is pushed as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRay(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Color), typeof(Vector3), typeof(Vector3)))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				Vector3 arg1 = ToLua.ToVector3(L, 2);
				Vector3 arg2 = ToLua.ToVector3(L, 3);
				var ret = VectorLine.SetRay(arg0, arg1, arg2);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Color), typeof(float), typeof(Vector3), typeof(Vector3)))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				Vector3 arg2 = ToLua.ToVector3(L, 3);
				Vector3 arg3 = ToLua.ToVector3(L, 4);
				var ret = VectorLine.SetRay(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetRay");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument layout as SetRay, with three or four arguments, calling VectorLine.SetRay3D
	/// and pushing the line it returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRay3D(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Color), typeof(Vector3), typeof(Vector3)))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				Vector3 arg1 = ToLua.ToVector3(L, 2);
				Vector3 arg2 = ToLua.ToVector3(L, 3);
				var ret = VectorLine.SetRay3D(arg0, arg1, arg2);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Color), typeof(float), typeof(Vector3), typeof(Vector3)))
			{
				Color arg0 = ToLua.ToColor(L, 1);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				Vector3 arg2 = ToLua.ToVector3(L, 3);
				Vector3 arg3 = ToLua.ToVector3(L, 4);
				var ret = VectorLine.SetRay3D(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, ret);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetRay3D");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly one argument, the line itself; any drawing happens on the C# side and nothing is
	/// returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Draw(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			obj.Draw();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only, like Draw, calling the 3D draw instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Draw3D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			obj.Draw3D();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static with no arguments; CheckArgsCount raises a Lua error if any are passed, and nothing
	/// is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LineManagerCheckDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			VectorLine.LineManagerCheckDistance();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, no arguments and no result, forwarding straight to VectorLine.LineManagerDisable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LineManagerDisable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			VectorLine.LineManagerDisable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static counterpart to LineManagerDisable, with the same argument rule.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LineManagerEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			VectorLine.LineManagerEnable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver alone, or receiver plus a float in slot 2; the count picks the overload and nothing
	/// is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Draw3DAuto(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				obj.Draw3DAuto();
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				obj.Draw3DAuto(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.Draw3DAuto");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; no result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopDrawing3DAuto(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			obj.StopDrawing3DAuto();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static; CheckByteBuffer reads slot 1 as a byte array, and the list VectorLine builds from it
	/// is pushed as one object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BytesToVector3List(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			var ret = VectorLine.BytesToVector3List(arg0);
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same as BytesToVector3List, producing a Vector2 list instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BytesToVector2List(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			var ret = VectorLine.BytesToVector2List(arg0);
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static with four forms: a List&lt;VectorLine&gt;, a VectorLine array, a single line, or a
	/// line plus a GameObject. The list and array forms return nothing. The single-line forms pass
	/// the line by ref and push back whatever the variable holds after the call, so a Lua caller
	/// that wants the post-call reference has to take it from the return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The list type is tested first, then the array, then a single line; a value is only
			// one of these types, so the order just fixes which test runs first.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(List<VectorLine>)))
			{
				List<VectorLine> arg0 = (List<VectorLine>)ToLua.ToObject(L, 1);
				VectorLine.Destroy(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine[])))
			{
				// CheckObjectArray turns slot 1 into a C# VectorLine array before it is handed to
				// Destroy.
				VectorLine[] arg0 = ToLua.CheckObjectArray<VectorLine>(L, 1);
				VectorLine.Destroy(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine)))
			{
				VectorLine arg0 = (VectorLine)ToLua.ToObject(L, 1);
				// ref lets VectorLine.Destroy change arg0; pushing arg0 after the call returns
				// that post-call value as the single Lua result.
				VectorLine.Destroy(ref arg0);
				ToLua.PushObject(L, arg0);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(GameObject)))
			{
				VectorLine arg0 = (VectorLine)ToLua.ToObject(L, 1);
				GameObject arg1 = (GameObject)ToLua.ToObject(L, 2);
				// Same ref handling as the single-line form, with the GameObject from slot 2
				// passed alongside.
				VectorLine.Destroy(ref arg0, arg1);
				ToLua.PushObject(L, arg0);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.Destroy");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; no arguments beyond the line and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDistances(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			obj.SetDistances();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; the float result is pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			var ret = obj.GetLength();
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver and a float position in slot 2 return one point. With a third argument that passes
	/// the LuaOut&lt;int&gt; check, the out integer from the C# call is returned as a second value.
	/// Slot 3 is never read, only its type is tested, so Lua passes a placeholder there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoint01(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				var ret = obj.GetPoint01(arg0);
				ToLua.Push(L, ret);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float), typeof(LuaOut<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				// arg1 needs no initial value because C# out parameters are always assigned by the
				// called method.
				int arg1;
				var ret = obj.GetPoint01(arg0, out arg1);
				ToLua.Push(L, ret);
				LuaDLL.lua_pushinteger(L, arg1);
				// Two results in order: the point first, then the out integer.
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.GetPoint01");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two forms as GetPoint01, forwarding the float position to GetPoint; the out form
	/// returns the point and the integer as two values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoint(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				var ret = obj.GetPoint(arg0);
				ToLua.Push(L, ret);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float), typeof(LuaOut<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				int arg1;
				var ret = obj.GetPoint(arg0, out arg1);
				ToLua.Push(L, ret);
				LuaDLL.lua_pushinteger(L, arg1);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.GetPoint");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two forms again, forwarding to GetPoint3D01.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoint3D01(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				var ret = obj.GetPoint3D01(arg0);
				ToLua.Push(L, ret);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float), typeof(LuaOut<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				int arg1;
				var ret = obj.GetPoint3D01(arg0, out arg1);
				ToLua.Push(L, ret);
				LuaDLL.lua_pushinteger(L, arg1);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.GetPoint3D01");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two forms, forwarding to GetPoint3D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoint3D(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				var ret = obj.GetPoint3D(arg0);
				ToLua.Push(L, ret);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(float), typeof(LuaOut<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				int arg1;
				var ret = obj.GetPoint3D(arg0, out arg1);
				ToLua.Push(L, ret);
				LuaDLL.lua_pushinteger(L, arg1);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.GetPoint3D");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: registers an end cap under the string in slot 1 with an EndCap value in slot 2, then
	/// zero, one, two or four floats, then any number of Texture2D values. An exact two-argument
	/// call goes to the first branch. The variadic forms are tried with the longest run of floats
	/// first, so floats are matched before the textures start.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEndCap(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// An exact two-argument call is handled here before any variadic form is tried.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(EndCap)))
			{
				string arg0 = ToLua.ToString(L, 1);
				EndCap arg1 = (EndCap)ToLua.ToObject(L, 2);
				VectorLine.SetEndCap(arg0, arg1);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(string), typeof(EndCap), typeof(float), typeof(float), typeof(float), typeof(float)) && TypeChecker.CheckParamsType(L, typeof(Texture2D), 7, count - 6))
			{
				string arg0 = ToLua.ToString(L, 1);
				EndCap arg1 = (EndCap)ToLua.ToObject(L, 2);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg5 = (float)LuaDLL.lua_tonumber(L, 6);
				// Textures start at slot 7 here, so count - 6 of them are gathered into the params
				// array.
				Texture2D[] argsArray1 = ToLua.ToParamsObject<Texture2D>(L, 7, count - 6);
				VectorLine.SetEndCap(arg0, arg1, arg2, arg3, arg4, arg5, argsArray1);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(string), typeof(EndCap), typeof(float), typeof(float)) && TypeChecker.CheckParamsType(L, typeof(Texture2D), 5, count - 4))
			{
				string arg0 = ToLua.ToString(L, 1);
				EndCap arg1 = (EndCap)ToLua.ToObject(L, 2);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
				Texture2D[] argsArray1 = ToLua.ToParamsObject<Texture2D>(L, 5, count - 4);
				VectorLine.SetEndCap(arg0, arg1, arg2, arg3, argsArray1);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(string), typeof(EndCap), typeof(float)) && TypeChecker.CheckParamsType(L, typeof(Texture2D), 4, count - 3))
			{
				string arg0 = ToLua.ToString(L, 1);
				EndCap arg1 = (EndCap)ToLua.ToObject(L, 2);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
				Texture2D[] argsArray1 = ToLua.ToParamsObject<Texture2D>(L, 4, count - 3);
				VectorLine.SetEndCap(arg0, arg1, arg2, argsArray1);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(string), typeof(EndCap)) && TypeChecker.CheckParamsType(L, typeof(Texture2D), 3, count - 2))
			{
				string arg0 = ToLua.ToString(L, 1);
				EndCap arg1 = (EndCap)ToLua.ToObject(L, 2);
				Texture2D[] argsArray1 = ToLua.ToParamsObject<Texture2D>(L, 3, count - 2);
				VectorLine.SetEndCap(arg0, arg1, argsArray1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.SetEndCap");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static; slot 1 must be a string, checked by CheckString, and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEndCap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			VectorLine.RemoveEndCap(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Tests a Vector2 in slot 2 against the line, optionally with one or two integers and a
	/// Camera. Forms that include a LuaOut&lt;int&gt; slot return the boolean and the out integer;
	/// the rest return only the boolean. The Camera is always the final argument, which is why the
	/// placeholder slot is skipped when it is read from slot 4, 5 or 6.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Selected(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				var ret = obj.Selected(arg0);
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2), typeof(Camera)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				Camera arg1 = (Camera)ToLua.ToObject(L, 3);
				var ret = obj.Selected(arg0, arg1);
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2), typeof(LuaOut<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				int arg1;
				// The out integer comes back from the C# call and is pushed after the boolean,
				// giving two results.
				var ret = obj.Selected(arg0, out arg1);
				LuaDLL.lua_pushboolean(L, ret);
				LuaDLL.lua_pushinteger(L, arg1);
				return 2;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2), typeof(LuaOut<System.Int32>), typeof(Camera)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				int arg1;
				// Slot 3 is the out placeholder and is skipped; the Camera is read from slot 4.
				Camera arg2 = (Camera)ToLua.ToObject(L, 4);
				var ret = obj.Selected(arg0, out arg1, arg2);
				LuaDLL.lua_pushboolean(L, ret);
				LuaDLL.lua_pushinteger(L, arg1);
				return 2;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2), typeof(System.Int32), typeof(LuaOut<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				// The integer is read with lua_tonumber and truncated toward zero by the cast.
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				int arg2;
				var ret = obj.Selected(arg0, arg1, out arg2);
				LuaDLL.lua_pushboolean(L, ret);
				LuaDLL.lua_pushinteger(L, arg2);
				return 2;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2), typeof(System.Int32), typeof(LuaOut<System.Int32>), typeof(Camera)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				int arg2;
				// The placeholder sits in slot 4, so the Camera is read from slot 5.
				Camera arg3 = (Camera)ToLua.ToObject(L, 5);
				var ret = obj.Selected(arg0, arg1, out arg2, arg3);
				LuaDLL.lua_pushboolean(L, ret);
				LuaDLL.lua_pushinteger(L, arg2);
				return 2;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2), typeof(System.Int32), typeof(System.Int32), typeof(LuaOut<System.Int32>)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				int arg3;
				var ret = obj.Selected(arg0, arg1, arg2, out arg3);
				LuaDLL.lua_pushboolean(L, ret);
				LuaDLL.lua_pushinteger(L, arg3);
				return 2;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2), typeof(System.Int32), typeof(System.Int32), typeof(LuaOut<System.Int32>), typeof(Camera)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2 arg0 = ToLua.ToVector2(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				int arg3;
				// Camera from slot 6, past the placeholder in slot 5.
				Camera arg4 = (Camera)ToLua.ToObject(L, 6);
				var ret = obj.Selected(arg0, arg1, arg2, out arg3, arg4);
				LuaDLL.lua_pushboolean(L, ret);
				LuaDLL.lua_pushinteger(L, arg3);
				return 2;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.Selected");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Rect or a pair of Vector3 values, each optionally followed by an integer. Three
	/// arguments fit both (Vector3, Vector3) and (Rect, int), and the type in slot 2 decides
	/// between them. Nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeRect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Rect)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				// Rect is a struct, so the boxed value from the stack is unboxed by the cast.
				Rect arg0 = (Rect)ToLua.ToObject(L, 2);
				obj.MakeRect(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				obj.MakeRect(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Rect), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Rect arg0 = (Rect)ToLua.ToObject(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				obj.MakeRect(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.MakeRect(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeRect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Rect or a pair of Vector3 values, then a float and one or two integers; counts 4 to 6
	/// cover the four overloads, and slot 2's type splits the two five-argument forms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeRoundedRect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Rect), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Rect arg0 = (Rect)ToLua.ToObject(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.MakeRoundedRect(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				obj.MakeRoundedRect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Rect), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Rect arg0 = (Rect)ToLua.ToObject(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				obj.MakeRoundedRect(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				obj.MakeRoundedRect(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeRoundedRect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Vector3 centre, an optional second Vector3, a float radius and up to three more
	/// numbers; ten overloads span three to seven arguments. Several counts share forms that differ
	/// only in whether a later slot is tested as float or as Int32, and there the earlier branch
	/// wins for any number that passes both tests.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeCircle(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				obj.MakeCircle(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				obj.MakeCircle(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.MakeCircle(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				obj.MakeCircle(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(System.Int32), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				obj.MakeCircle(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				obj.MakeCircle(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				obj.MakeCircle(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(System.Int32), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				obj.MakeCircle(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(System.Int32), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				obj.MakeCircle(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(System.Int32), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				System.Int32 arg5 = (System.Int32)LuaDLL.lua_tonumber(L, 7);
				obj.MakeCircle(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeCircle");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like MakeCircle but with two float radii in the slots after the vectors; nine overloads span
	/// four to eight arguments, and at shared counts the branch listed first wins whenever a
	/// trailing number would pass both the float and the Int32 test.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeEllipse(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				obj.MakeEllipse(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				obj.MakeEllipse(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				obj.MakeEllipse(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				obj.MakeEllipse(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				obj.MakeEllipse(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(System.Int32), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (System.Int32)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				obj.MakeEllipse(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float), typeof(System.Int32), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				float arg5 = (float)LuaDLL.lua_tonumber(L, 7);
				obj.MakeEllipse(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				System.Int32 arg5 = (System.Int32)LuaDLL.lua_tonumber(L, 7);
				obj.MakeEllipse(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float), typeof(System.Int32), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				float arg5 = (float)LuaDLL.lua_tonumber(L, 7);
				System.Int32 arg6 = (System.Int32)LuaDLL.lua_tonumber(L, 8);
				obj.MakeEllipse(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeEllipse");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Vector3, an optional second Vector3, four floats and up to two integers; six overloads
	/// span six to nine arguments. At counts 7 and 8 the second slot's type, Vector3 or number,
	/// separates the pairs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeArc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				obj.MakeArc(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				float arg5 = (float)LuaDLL.lua_tonumber(L, 7);
				obj.MakeArc(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				System.Int32 arg5 = (System.Int32)LuaDLL.lua_tonumber(L, 7);
				obj.MakeArc(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				float arg5 = (float)LuaDLL.lua_tonumber(L, 7);
				System.Int32 arg6 = (System.Int32)LuaDLL.lua_tonumber(L, 8);
				obj.MakeArc(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				System.Int32 arg5 = (System.Int32)LuaDLL.lua_tonumber(L, 7);
				System.Int32 arg6 = (System.Int32)LuaDLL.lua_tonumber(L, 8);
				obj.MakeArc(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 9 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				float arg5 = (float)LuaDLL.lua_tonumber(L, 7);
				System.Int32 arg6 = (System.Int32)LuaDLL.lua_tonumber(L, 8);
				System.Int32 arg7 = (System.Int32)LuaDLL.lua_tonumber(L, 9);
				obj.MakeArc(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeArc");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Either a point array (Vector3[] or Vector2[]) with up to two integers, or four separate
	/// Vector3 values with up to two integers. Vector3 arrays are tried before Vector2 arrays at
	/// each count. Arrays are read with CheckObjectArray, separate points with ToVector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeCurve(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[])))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				// CheckObjectArray converts slot 2 into a C# array of Vector3 before it is handed
				// to MakeCurve.
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				obj.MakeCurve(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[])))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				obj.MakeCurve(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[]), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				obj.MakeCurve(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[]), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				obj.MakeCurve(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[]), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.MakeCurve(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[]), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.MakeCurve(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(Vector3), typeof(Vector3)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				Vector3 arg3 = ToLua.ToVector3(L, 5);
				obj.MakeCurve(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(Vector3), typeof(Vector3), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				Vector3 arg3 = ToLua.ToVector3(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				obj.MakeCurve(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(Vector3), typeof(Vector3), typeof(Vector3), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				Vector3 arg2 = ToLua.ToVector3(L, 4);
				Vector3 arg3 = ToLua.ToVector3(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				System.Int32 arg5 = (System.Int32)LuaDLL.lua_tonumber(L, 7);
				obj.MakeCurve(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeCurve");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Vector3[] or Vector2[] array followed by up to two integers and an optional boolean. At
	/// count 3 the third slot is an integer or a boolean, and at count 4 the fourth slot is; the
	/// branch listed first wins at each count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeSpline(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[])))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				obj.MakeSpline(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[])))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				obj.MakeSpline(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[]), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				obj.MakeSpline(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[]), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				// The boolean is read with lua_toboolean after the condition has required a Lua
				// boolean in slot 3.
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				obj.MakeSpline(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[]), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				bool arg1 = LuaDLL.lua_toboolean(L, 3);
				obj.MakeSpline(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[]), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				obj.MakeSpline(arg0, arg1);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[]), typeof(System.Int32), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				obj.MakeSpline(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[]), typeof(System.Int32), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				bool arg2 = LuaDLL.lua_toboolean(L, 4);
				obj.MakeSpline(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[]), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.MakeSpline(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[]), typeof(System.Int32), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				obj.MakeSpline(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3[]), typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				bool arg3 = LuaDLL.lua_toboolean(L, 5);
				obj.MakeSpline(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector2[]), typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector2[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector2>(L, 2);
				System.Int32 arg1 = (System.Int32)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (System.Int32)LuaDLL.lua_tonumber(L, 4);
				bool arg3 = LuaDLL.lua_toboolean(L, 5);
				obj.MakeSpline(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeSpline");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string in slot 2, a Vector3 in slot 3 and a float in slot 4, then either an optional
	/// boolean or two more floats with an optional boolean. Each count from 4 to 7 maps to one
	/// overload, so the count alone picks it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeText(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(string), typeof(Vector3), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				// ToString reads slot 2 as a C# string once the condition has confirmed it is a
				// Lua string.
				string arg0 = ToLua.ToString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				obj.MakeText(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(string), typeof(Vector3), typeof(float), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				bool arg3 = LuaDLL.lua_toboolean(L, 5);
				obj.MakeText(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(string), typeof(Vector3), typeof(float), typeof(float), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				obj.MakeText(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(string), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(System.Boolean)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				Vector3 arg1 = ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 6);
				bool arg5 = LuaDLL.lua_toboolean(L, 7);
				obj.MakeText(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeText");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver and a Mesh in slot 2; CheckUnityObject raises a Lua error for any other type, and
	/// nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeWireframe(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VectorLine obj = (VectorLine)ToLua.CheckObject(L, 1, typeof(VectorLine));
			Mesh arg0 = (Mesh)ToLua.CheckUnityObject(L, 2, typeof(Mesh));
			obj.MakeWireframe(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A Vector3 and three floats, with an optional integer as a sixth argument; the count alone
	/// separates the two forms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeCube(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(float)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				obj.MakeCube(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(VectorLine), typeof(Vector3), typeof(float), typeof(float), typeof(float), typeof(System.Int32)))
			{
				VectorLine obj = (VectorLine)ToLua.ToObject(L, 1);
				Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (System.Int32)LuaDLL.lua_tonumber(L, 6);
				obj.MakeCube(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Vectrosity.VectorLine.MakeCube");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Every instance getter follows this shape. o is assigned before the cast so the catch can
	/// tell a nil receiver from other failures: if slot 1 held nil, o stays null, the member access
	/// throws, and Lua sees "attempt to index lineVertices on a nil value"; otherwise the
	/// exception's own message is kept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineVertices(IntPtr L)
	{
		// Declared outside the try block so the catch clause can still read it.
		object o = null;

		try
		{
			// ToObject does not check the type; a wrong receiver type fails at the cast on the
			// next line and is reported with the exception's message.
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.lineVertices;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The message is chosen by whether o is null: a nil receiver gets the friendly index
			// message, every other failure its own text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineVertices on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only from Lua; pushed with Push, like lineVertices.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineUVs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.lineUVs;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineUVs on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only from Lua; pushed with Push, and on failure uses the same nil-receiver message
	/// pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineColors(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.lineColors;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineColors on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only from Lua; pushed with PushObject, unlike the other three mesh arrays, which use
	/// Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineTriangles(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.lineTriangles;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineTriangles on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only; the RectTransform is pushed as a Unity object reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rectTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			RectTransform ret = obj.rectTransform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rectTransform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushed with PushValue; assignment from Lua goes through set_color, which requires a Color32
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.color;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index color on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only boolean with no setter bound.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is2D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.is2D;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index is2D on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The list object is pushed with PushObject; set_points2 can replace it with another
	/// List&lt;Vector2&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_points2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.points2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index points2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same as points2 for the Vector3 list, with set_points3 as its setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_points3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.points3;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index points3 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The float width becomes a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float ret = obj.lineWidth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineWidth on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Float pushed as a Lua number; set_maxWeldDistance writes it back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxWeldDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float ret = obj.maxWeldDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maxWeldDistance on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The C# string is pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			string ret = obj.name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Material is pushed as a Unity object reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_material(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Material ret = obj.material;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index material on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Texture is pushed as a Unity object reference; set_texture accepts only a Texture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Texture ret = obj.texture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index texture on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The int layer is pushed as a Lua integer; the setter truncates numbers to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int ret = obj.layer;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index layer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean, readable and writable from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_active(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.active;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index active on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The LineType enum value is pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			LineType ret = obj.lineType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Float pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_capLength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float ret = obj.capLength;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index capLength on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smoothWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.smoothWidth;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index smoothWidth on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean pushed with lua_pushboolean, paired with set_smoothColor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smoothColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.smoothColor;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index smoothColor on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Joins enum value is pushed with Push, the same way lineType is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_joins(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Joins ret = obj.joins;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joins on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only boolean; Draw3DAuto and StopDrawing3DAuto are the Lua calls that act on automatic
	/// drawing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isAutoDrawing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.isAutoDrawing;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isAutoDrawing on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The int value is pushed as a Lua integer; set_drawStart truncates fractional numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_drawStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int ret = obj.drawStart;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawStart on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer, paired with drawStart and handled the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_drawEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int ret = obj.drawEnd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawEnd on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endPointsUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int ret = obj.endPointsUpdate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endPointsUpdate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// A string, the same kind of value SetEndCap and RemoveEndCap take in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endCap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			string ret = obj.endCap;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endCap on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_continuousTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.continuousTexture;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index continuousTexture on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Transform is pushed as a Unity object reference; set_drawTransform accepts only a
	/// Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_drawTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Transform ret = obj.drawTransform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawTransform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useViewportCoords(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.useViewportCoords;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index useViewportCoords on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Float pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textureScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float ret = obj.textureScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index textureScale on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Float pushed as a Lua number, paired with textureScale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textureOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float ret = obj.textureOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index textureOffset on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Matrix4x4 struct is pushed with PushValue, like color.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_matrix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			var ret = obj.matrix;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index matrix on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_drawDepth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int ret = obj.drawDepth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawDepth on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean property named collider; pushed as a Lua boolean, not as a collider object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_collider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.collider;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index collider on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trigger(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.trigger;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index trigger on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The PhysicsMaterial2D is pushed as a Unity object reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_physicsMaterial(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			PhysicsMaterial2D ret = obj.physicsMaterial;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index physicsMaterial on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean pushed with lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alignOddWidthToPixels(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool ret = obj.alignOddWidthToPixels;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alignOddWidthToPixels on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Static: no receiver is read from the stack, so the catch has no nil case and passes the
	/// exception on unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvas(IntPtr L)
	{
		try
		{
			ToLua.Push(L, VectorLine.canvas);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static value pushed with Push; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camTransformPosition(IntPtr L)
	{
		try
		{
			ToLua.Push(L, VectorLine.camTransformPosition);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static boolean pushed with lua_pushboolean; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camTransformExists(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, VectorLine.camTransformExists);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static member pushed with Push; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineManager(IntPtr L)
	{
		try
		{
			ToLua.Push(L, VectorLine.lineManager);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setters take the receiver from slot 1 and the new value from slot 2. CheckObject requires a
	/// Color32 in slot 2 and raises an error otherwise, which the catch turns into a Lua error with
	/// the exception's message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Color32 arg0 = (Color32)ToLua.CheckObject(L, 2, typeof(Color32));
			obj.color = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index color on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the whole point list; slot 2 must hold a List&lt;Vector2&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_points2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			List<Vector2> arg0 = (List<Vector2>)ToLua.CheckObject(L, 2, typeof(List<Vector2>));
			obj.points2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index points2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the whole point list; slot 2 must hold a List&lt;Vector3&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_points3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			List<Vector3> arg0 = (List<Vector3>)ToLua.CheckObject(L, 2, typeof(List<Vector3>));
			obj.points3 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index points3 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checknumber raises a Lua error for non-numbers, and the result is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lineWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineWidth on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Number checked with luaL_checknumber and narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxWeldDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxWeldDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index maxWeldDistance on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckString requires a Lua string in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index name on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckUnityObject requires a Material in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_material(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Material arg0 = (Material)ToLua.CheckUnityObject(L, 2, typeof(Material));
			obj.material = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index material on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckUnityObject requires a Texture in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Texture arg0 = (Texture)ToLua.CheckUnityObject(L, 2, typeof(Texture));
			obj.texture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index texture on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The number is truncated toward zero by the int cast, so 8.9 becomes layer 8.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.layer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index layer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checkboolean requires a boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_active(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.active = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index active on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The LineType is read through CheckObject and unboxed by the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			LineType arg0 = (LineType)ToLua.CheckObject(L, 2, typeof(LineType));
			obj.lineType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lineType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Number checked and narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_capLength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.capLength = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index capLength on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checkboolean requires a boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smoothWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.smoothWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index smoothWidth on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean checked with luaL_checkboolean, matching set_smoothWidth.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smoothColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.smoothColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index smoothColor on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Joins value is read through CheckObject and unboxed by the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_joins(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Joins arg0 = (Joins)ToLua.CheckObject(L, 2, typeof(Joins));
			obj.joins = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joins on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The number is truncated to int, so 2.7 becomes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_drawStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.drawStart = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawStart on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same truncation as set_drawStart, e.g. 5.5 becomes 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_drawEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.drawEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawEnd on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Number truncated toward zero by the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endPointsUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.endPointsUpdate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endPointsUpdate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckString requires a Lua string in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endCap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.endCap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endCap on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checkboolean requires a boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_continuousTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.continuousTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index continuousTexture on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckUnityObject requires a Transform in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_drawTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Transform arg0 = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			obj.drawTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawTransform on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checkboolean requires a boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useViewportCoords(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useViewportCoords = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index useViewportCoords on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Number checked and narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_textureScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.textureScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index textureScale on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Number checked and narrowed to float, like textureScale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_textureOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.textureOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index textureOffset on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckObject requires a Matrix4x4 in slot 2, and the cast unboxes it into a copy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_matrix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			Matrix4x4 arg0 = (Matrix4x4)ToLua.CheckObject(L, 2, typeof(Matrix4x4));
			obj.matrix = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index matrix on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Number truncated toward zero by the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_drawDepth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.drawDepth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index drawDepth on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean checked with luaL_checkboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_collider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.collider = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index collider on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean checked with luaL_checkboolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trigger(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.trigger = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index trigger on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckUnityObject requires a PhysicsMaterial2D in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_physicsMaterial(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			PhysicsMaterial2D arg0 = (PhysicsMaterial2D)ToLua.CheckUnityObject(L, 2, typeof(PhysicsMaterial2D));
			obj.physicsMaterial = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index physicsMaterial on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean checked with luaL_checkboolean; like every setter it returns 0 because nothing is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alignOddWidthToPixels(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VectorLine obj = (VectorLine)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.alignOddWidthToPixels = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alignOddWidthToPixels on a nil value" : e.Message);
		}
	}
}
