/*
 * Forwards Lua calls to static members of IOSToUnity and exposes eight of its static fields as
 * read-write variables. Register installs every callback on the class table once. Each method
 * callback then checks the exact Lua argument count, reads strings, numbers, booleans or a
 * function from fixed stack slots, and calls the matching static member. When the member returns a
 * string, integer or boolean, the callback pushes it back. ExitApp is the only callback that picks
 * an overload by argument count, and SetScenePreparedEvent is the only one that turns a Lua
 * function into a C# delegate.
 */
using System;
using LuaInterface;

public class IOSToUnityWrap
{
	/// <summary>
	/// Must run on a LuaState before Lua code uses IOSToUnity; everything from BeginClass to
	/// EndClass populates one class table based on System.Object.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IOSToUnity), typeof(System.Object));
		L.RegFunction("IsChinese", new LuaCSFunction(IOSToUnityWrap.IsChinese));
		L.RegFunction("openSingleIdentify", new LuaCSFunction(IOSToUnityWrap.openSingleIdentify));
		L.RegFunction("DFU", new LuaCSFunction(IOSToUnityWrap.DFU));
		L.RegFunction("RunBLE", new LuaCSFunction(IOSToUnityWrap.RunBLE));
		L.RegFunction("bleBattery", new LuaCSFunction(IOSToUnityWrap.bleBattery));
		L.RegFunction("bleVersion", new LuaCSFunction(IOSToUnityWrap.bleVersion));
		L.RegFunction("openIdentify", new LuaCSFunction(IOSToUnityWrap.openIdentify));
		L.RegFunction("openIdentify100", new LuaCSFunction(IOSToUnityWrap.openIdentify100));
		L.RegFunction("openIdentify300", new LuaCSFunction(IOSToUnityWrap.openIdentify300));
		L.RegFunction("openIdentify400", new LuaCSFunction(IOSToUnityWrap.openIdentify400));
		L.RegFunction("closeIdentify", new LuaCSFunction(IOSToUnityWrap.closeIdentify));
		L.RegFunction("connectPad", new LuaCSFunction(IOSToUnityWrap.connectPad));
		L.RegFunction("StartScan", new LuaCSFunction(IOSToUnityWrap.StartScan));
		L.RegFunction("disconnectPad", new LuaCSFunction(IOSToUnityWrap.disconnectPad));
		L.RegFunction("closeApp", new LuaCSFunction(IOSToUnityWrap.closeApp));
		L.RegFunction("OutputInfo", new LuaCSFunction(IOSToUnityWrap.OutputInfo));
		L.RegFunction("StopScan", new LuaCSFunction(IOSToUnityWrap.StopScan));
		L.RegFunction("stopAutoDisconnect", new LuaCSFunction(IOSToUnityWrap.stopAutoDisconnect));
		L.RegFunction("startAutoDisconnect", new LuaCSFunction(IOSToUnityWrap.startAutoDisconnect));
		L.RegFunction("showInfo", new LuaCSFunction(IOSToUnityWrap.showInfo));
		L.RegFunction("HWLogin", new LuaCSFunction(IOSToUnityWrap.HWLogin));
		L.RegFunction("HWSignIn", new LuaCSFunction(IOSToUnityWrap.HWSignIn));
		L.RegFunction("HWSignOut", new LuaCSFunction(IOSToUnityWrap.HWSignOut));
		L.RegFunction("HWPay", new LuaCSFunction(IOSToUnityWrap.HWPay));
		L.RegFunction("HWOrderDetail", new LuaCSFunction(IOSToUnityWrap.HWOrderDetail));
		L.RegFunction("WXPay", new LuaCSFunction(IOSToUnityWrap.WXPay));
		L.RegFunction("OPPay", new LuaCSFunction(IOSToUnityWrap.OPPay));
		L.RegFunction("GetInitParams", new LuaCSFunction(IOSToUnityWrap.GetInitParams));
		L.RegFunction("HXLogin", new LuaCSFunction(IOSToUnityWrap.HXLogin));
		L.RegFunction("HXUrlEncode", new LuaCSFunction(IOSToUnityWrap.HXUrlEncode));
		L.RegFunction("HXInfo", new LuaCSFunction(IOSToUnityWrap.HXInfo));
		L.RegFunction("HXPay", new LuaCSFunction(IOSToUnityWrap.HXPay));
		L.RegFunction("GetDialog", new LuaCSFunction(IOSToUnityWrap.GetDialog));
		L.RegFunction("GetPlayerPrefs", new LuaCSFunction(IOSToUnityWrap.GetPlayerPrefs));
		L.RegFunction("SetPlayerPrefs", new LuaCSFunction(IOSToUnityWrap.SetPlayerPrefs));
		L.RegFunction("GetBloothView", new LuaCSFunction(IOSToUnityWrap.GetBloothView));
		L.RegFunction("GetBloothState", new LuaCSFunction(IOSToUnityWrap.GetBloothState));
		L.RegFunction("DownlaodAsyn", new LuaCSFunction(IOSToUnityWrap.DownlaodAsyn));
		L.RegFunction("GetHardwread", new LuaCSFunction(IOSToUnityWrap.GetHardwread));
		L.RegFunction("ExitApp", new LuaCSFunction(IOSToUnityWrap.ExitApp));
		L.RegFunction("TriggerScenePreparedEvent", new LuaCSFunction(IOSToUnityWrap.TriggerScenePreparedEvent));
		L.RegFunction("SetScenePreparedEvent", new LuaCSFunction(IOSToUnityWrap.SetScenePreparedEvent));
		L.RegFunction("ClearScenePreparedEvent", new LuaCSFunction(IOSToUnityWrap.ClearScenePreparedEvent));
		L.RegFunction("Quite", new LuaCSFunction(IOSToUnityWrap.Quite));
		L.RegFunction("GetInfo", new LuaCSFunction(IOSToUnityWrap.GetInfo));
		L.RegFunction("SetInfo", new LuaCSFunction(IOSToUnityWrap.SetInfo));
		L.RegFunction("GetDevID", new LuaCSFunction(IOSToUnityWrap.GetDevID));
		// New is registered alongside the functions, although every member forwarded here is
		// static and needs no instance.
		L.RegFunction("New", new LuaCSFunction(IOSToUnityWrap._CreateIOSToUnity));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each of these fields gets both a getter and a setter callback, so Lua can read and
		// overwrite the shared static values.
		L.RegVar("bloothSelfState", new LuaCSFunction(IOSToUnityWrap.get_bloothSelfState), new LuaCSFunction(IOSToUnityWrap.set_bloothSelfState));
		L.RegVar("Hardwreadstr", new LuaCSFunction(IOSToUnityWrap.get_Hardwreadstr), new LuaCSFunction(IOSToUnityWrap.set_Hardwreadstr));
		L.RegVar("_PlayModel", new LuaCSFunction(IOSToUnityWrap.get__PlayModel), new LuaCSFunction(IOSToUnityWrap.set__PlayModel));
		L.RegVar("running", new LuaCSFunction(IOSToUnityWrap.get_running), new LuaCSFunction(IOSToUnityWrap.set_running));
		L.RegVar("connected", new LuaCSFunction(IOSToUnityWrap.get_connected), new LuaCSFunction(IOSToUnityWrap.set_connected));
		L.RegVar("start", new LuaCSFunction(IOSToUnityWrap.get_start), new LuaCSFunction(IOSToUnityWrap.set_start));
		L.RegVar("connecting", new LuaCSFunction(IOSToUnityWrap.get_connecting), new LuaCSFunction(IOSToUnityWrap.set_connecting));
		L.RegVar("scaning", new LuaCSFunction(IOSToUnityWrap.get_scaning), new LuaCSFunction(IOSToUnityWrap.set_scaning));
		L.EndClass();
	}
	/// <summary>
	/// Constructor callback that accepts only an empty argument list; any argument produces the
	/// invalid ctor arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateIOSToUnity(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				IOSToUnity obj = new IOSToUnity();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: IOSToUnity.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChinese(IntPtr L)
	{
		try
		{
			// Zero-argument methods still call CheckArgsCount(L, 0), so IsChinese(1) raises an
			// error instead of silently ignoring the extra value.
			ToLua.CheckArgsCount(L, 0);
			bool o = IOSToUnity.IsChinese();
			// The bool result becomes a Lua boolean, and the callback reports one return value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Method callbacks pass a null message to toluaL_exception; unlike instance getters,
			// they have no receiver that could be nil.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openSingleIdentify(IntPtr L)
	{
		try
		{
			// Void static calls report 0 Lua results; all of their effect happens inside
			// IOSToUnity.
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.openSingleIdentify();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DFU(IntPtr L)
	{
		try
		{
			// DFU takes nothing from Lua and returns nothing to it; the argument check is its only
			// validation.
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.DFU();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RunBLE(IntPtr L)
	{
		try
		{
			// RunBLE, like the other parameterless calls, fails with a Lua error if any argument
			// is supplied.
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.RunBLE();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bleBattery(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.bleBattery();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int bleVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.bleVersion();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openIdentify(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.openIdentify();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openIdentify100(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.openIdentify100();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openIdentify300(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.openIdentify300();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openIdentify400(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.openIdentify400();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int closeIdentify(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.closeIdentify();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int connectPad(IntPtr L)
	{
		try
		{
			// Static calls read their first argument from slot 1 because no receiver is on the
			// stack, so Lua must call IOSToUnity.connectPad(id) with a dot. A colon call would add
			// the class table and fail this count of one.
			ToLua.CheckArgsCount(L, 1);
			// A value that CheckString rejects raises a Lua error before connectPad runs.
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.connectPad(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartScan(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.StartScan();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int disconnectPad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.disconnectPad();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int closeApp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.closeApp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OutputInfo(IntPtr L)
	{
		try
		{
			// Same single-string pattern as connectPad; the text is handed to OutputInfo
			// unchanged.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.OutputInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopScan(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.StopScan();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int stopAutoDisconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.stopAutoDisconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int startAutoDisconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.startAutoDisconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.showInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HWLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.HWLogin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HWSignIn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.HWSignIn();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HWSignOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.HWSignOut();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HWPay(IntPtr L)
	{
		try
		{
			// The payment argument is forwarded as one string, and the wrapper does not inspect
			// its contents; WXPay, OPPay, HXPay and HWOrderDetail follow the same shape.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.HWPay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HWOrderDetail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.HWOrderDetail(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WXPay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.WXPay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OPPay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.OPPay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInitParams(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The string returned by the static call becomes the only Lua result; HXUrlEncode,
			// GetPlayerPrefs and GetDevID push their strings the same way.
			string o = IOSToUnity.GetInitParams();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.HXLogin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXUrlEncode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One string in at slot 1, one string out, so Lua receives the converted text as the
			// call's single result.
			string o = IOSToUnity.HXUrlEncode(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.HXInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HXPay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.HXPay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDialog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			IOSToUnity.GetDialog(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerPrefs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The key goes in at slot 1, and whatever string IOSToUnity.GetPlayerPrefs returns
			// comes back as the sole result.
			string o = IOSToUnity.GetPlayerPrefs(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerPrefs(IntPtr L)
	{
		try
		{
			// Needs exactly two strings: the key at slot 1 and the value at slot 2, in the same
			// order as the static call's parameters.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			IOSToUnity.SetPlayerPrefs(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBloothView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.GetBloothView();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBloothState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.GetBloothState();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownlaodAsyn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.DownlaodAsyn();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHardwread(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// GetBloothView, GetBloothState and GetHardwread return no values to Lua; Hardwreadstr
			// is readable separately through its field getter.
			IOSToUnity.GetHardwread();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExitApp(IntPtr L)
	{
		try
		{
			// Dispatches on stack height: ExitApp() calls the parameterless overload, ExitApp(3.8)
			// truncates to 3 and calls the int overload, and two or more arguments raise a Lua
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				IOSToUnity.ExitApp();
				return 0;
			}
			else if (count == 1)
			{
				// The one-argument form requires a number at slot 1; a string here makes
				// luaL_checknumber raise an error before ExitApp is called.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				IOSToUnity.ExitApp(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: IOSToUnity.ExitApp");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerScenePreparedEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// luaL_checkboolean requires an actual boolean at slot 1, so passing 1 or nil raises
			// an error rather than being read as truthy.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			IOSToUnity.TriggerScenePreparedEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScenePreparedEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A null func yields a null delegate, so the static call receives null instead of a
			// wrapper.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// The lambda captures func and calls it with the bool it receives, letting C# fire the
			// event later without touching the Lua stack.
			System.Action<bool> arg0 = func == null ? null : new System.Action<bool>(param0 => func.Call(param0));
			IOSToUnity.SetScenePreparedEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearScenePreparedEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments; how this relates to a delegate stored by SetScenePreparedEvent
			// is decided inside IOSToUnity.
			IOSToUnity.ClearScenePreparedEvent();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Quite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			IOSToUnity.Quite();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The int result is pushed with lua_pushinteger as the single return value.
			int o = IOSToUnity.GetInfo();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// SetInfo receives nothing from Lua; whatever it changes is decided inside IOSToUnity.
			IOSToUnity.SetInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDevID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Pushes the string returned by GetDevID as the only result.
			string o = IOSToUnity.GetDevID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bloothSelfState(IntPtr L)
	{
		try
		{
			// Static field getters ignore the stack and push the field's current value, so no
			// nil-receiver check is needed.
			bool o = IOSToUnity.bloothSelfState;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bloothSelfState(IntPtr L)
	{
		try
		{
			// Field setters read the new value from slot 2 because slot 1 holds the indexed class
			// table; a non-boolean such as 0 fails luaL_checkboolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			IOSToUnity.bloothSelfState = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hardwreadstr(IntPtr L)
	{
		try
		{
			string o = IOSToUnity.Hardwreadstr;
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Hardwreadstr(IntPtr L)
	{
		try
		{
			// The new string at slot 2 is validated before the static field is replaced.
			string arg0 = ToLua.CheckString(L, 2);
			IOSToUnity.Hardwreadstr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__PlayModel(IntPtr L)
	{
		try
		{
			int o = IOSToUnity._PlayModel;
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__PlayModel(IntPtr L)
	{
		try
		{
			// Assigned numbers are truncated to int, e.g. 2.6 stores 2 in _PlayModel.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			IOSToUnity._PlayModel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_running(IntPtr L)
	{
		try
		{
			// Reads the static flag and pushes it as a Lua boolean.
			bool o = IOSToUnity.running;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_running(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			IOSToUnity.running = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_connected(IntPtr L)
	{
		try
		{
			bool o = IOSToUnity.connected;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_connected(IntPtr L)
	{
		try
		{
			// Assigning connected from Lua overwrites the static flag directly; this setter makes
			// no connect or disconnect call.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			IOSToUnity.connected = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_start(IntPtr L)
	{
		try
		{
			// Pushes the static flag named start as a Lua boolean.
			bool o = IOSToUnity.start;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_start(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			IOSToUnity.start = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_connecting(IntPtr L)
	{
		try
		{
			bool o = IOSToUnity.connecting;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_connecting(IntPtr L)
	{
		try
		{
			// Writing connecting only changes the stored flag; connectPad is a separate call.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			IOSToUnity.connecting = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scaning(IntPtr L)
	{
		try
		{
			bool o = IOSToUnity.scaning;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scaning(IntPtr L)
	{
		try
		{
			// Writing scaning only changes the field; StartScan and StopScan are separate calls
			// and are not triggered by this assignment.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			IOSToUnity.scaning = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
