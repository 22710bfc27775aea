using System;
using LuaInterface;

public static partial class DelegateFactory
{
	public static Delegate CreateDelegate(Type t, LuaFunction func)
	{
		return CreateDelegate(t, func, null);
	}

	public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
	{
		Delegate d = CreateVector2Delegate(t, func);
		if (d != null) return d;
		throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
	}
}
