/*
 * Resolves a C# delegate Type to a builder in two stages. The Vector2 builder is tried first, and
 * only if it returns null is the type looked up in a static dictionary filled by Register from the
 * static constructor. A type found in neither place raises LuaException. Each dictionary builder
 * wraps func and self in a small holder object. It then binds the new delegate to the holder's
 * Call or CallWithSelf, chosen by the flag that each CreateDelegate overload passes.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

// Makes C# delegates that call Lua functions (generated style): one entry per delegate type Lua may hand to C#.
public static partial class DelegateFactory
{
	/// <summary>
	/// The flag selects the target method: true binds CallWithSelf, which passes self as the first
	/// Lua argument, and false binds Call.
	/// </summary>
	delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

	/// <summary>
	/// This dictionary is shared by all callers and keyed by the exact delegate Type. Any type that
	/// Lua may pass must be added in Register.
	/// </summary>
	static readonly Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();

	static DelegateFactory()
	{
		Register();
	}

	public static void Register()
	{
		// Clearing first lets Register be called again, because Dictionary.Add throws on a key
		// that is already present.
		dict.Clear();
		dict.Add(typeof(AssetUpdateOperation.OnChange), AssetUpdateOperation_OnChange);
		dict.Add(typeof(CameraTransitions.CameraTransition.On_FirstFrame), CameraTransitions_CameraTransition_On_FirstFrame);
	}

	public static Delegate CreateDelegate(Type t, LuaFunction func = null)
	{
		// Vector2 delegate types take precedence over the dictionary and return early when built.
		Delegate vector2 = CreateVector2Delegate(t, func); if (vector2 != null) return vector2;
		DelegateCreate create;
		if (!dict.TryGetValue(t, out create))
		{
			throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
		}
		// This overload always passes flag false, so the holder's self stays null and Call is
		// bound.
		return create(func, null, false);
	}

	public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
	{
		Delegate vector2 = CreateVector2Delegate(t, func, self); if (vector2 != null) return vector2;
		DelegateCreate create;
		if (!dict.TryGetValue(t, out create))
		{
			throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
		}
		// This overload always passes flag true, so CallWithSelf is bound whatever self holds.
		return create(func, self, true);
	}

	/// <summary>
	/// Holds the function and table so the delegate has an instance target. Its two methods give
	/// the bound and unbound call shapes.
	/// </summary>
	class AssetUpdateOperation_OnChange_Event
	{
		readonly LuaFunction func;
		readonly LuaTable self;

		public AssetUpdateOperation_OnChange_Event(LuaFunction func, LuaTable self)
		{
			this.func = func;
			this.self = self;
		}

		public void Call(float param0)
		{
			func.Call(param0);
		}

		public void CallWithSelf(float param0)
		{
			func.Call(self, param0);
		}
	}

	public static AssetUpdateOperation.OnChange AssetUpdateOperation_OnChange(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null function yields an empty delegate instead of null, so C# code can invoke the
			// result without checking.
			AssetUpdateOperation.OnChange fn = delegate(float param0) { };
			return fn;
		}
		AssetUpdateOperation_OnChange_Event target = new AssetUpdateOperation_OnChange_Event(func, self);
		return flag ? new AssetUpdateOperation.OnChange(target.CallWithSelf) : new AssetUpdateOperation.OnChange(target.Call);
	}

	class CameraTransitions_CameraTransition_On_FirstFrame_Event
	{
		readonly LuaFunction func;
		readonly LuaTable self;

		public CameraTransitions_CameraTransition_On_FirstFrame_Event(LuaFunction func, LuaTable self)
		{
			this.func = func;
			this.self = self;
		}

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	public static CameraTransitions.CameraTransition.On_FirstFrame CameraTransitions_CameraTransition_On_FirstFrame(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			CameraTransitions.CameraTransition.On_FirstFrame fn = delegate() { };
			return fn;
		}
		CameraTransitions_CameraTransition_On_FirstFrame_Event target = new CameraTransitions_CameraTransition_On_FirstFrame_Event(func, self);
		// On_FirstFrame takes no arguments, so the self form hands Lua only the table.
		return flag ? new CameraTransitions.CameraTransition.On_FirstFrame(target.CallWithSelf) : new CameraTransitions.CameraTransition.On_FirstFrame(target.Call);
	}
}
