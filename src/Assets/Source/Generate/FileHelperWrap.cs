/*
 * Exposes the FileHelper class to Lua through ToLua. Register builds the Lua class table and binds
 * each Lua name to one static callback here. Each callback reads its arguments off the Lua stack,
 * checks them, calls the matching FileHelper member, pushes any result and returns how many values
 * it pushed. Instance members expect the FileHelper object at stack index 1, so Lua calls them
 * with colon syntax on FileHelper.Instance, while copyDir is static. Register must run on a
 * LuaState before Lua code there can reach FileHelper.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own; each call works only on the Lua stack it is given and on the
/// FileHelper object or static members it calls.
/// </summary>
public class FileHelperWrap
{
	/// <summary>
	/// BeginClass opens the Lua table for FileHelper and records Zenlarel.Module as its base type.
	/// Every RegFunction and RegVar call must come between BeginClass and EndClass, because
	/// EndClass closes the table they fill.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FileHelper), typeof(Zenlarel.Module));
		L.RegFunction("CreateFile", new LuaCSFunction(FileHelperWrap.CreateFile));
		L.RegFunction("WriteToFile", new LuaCSFunction(FileHelperWrap.WriteToFile));
		L.RegFunction("WriteToFile2", new LuaCSFunction(FileHelperWrap.WriteToFile2));
		L.RegFunction("copyDir", new LuaCSFunction(FileHelperWrap.copyDir));
		L.RegFunction("CreateDir", new LuaCSFunction(FileHelperWrap.CreateDir));
		L.RegFunction("GetPentFiles", new LuaCSFunction(FileHelperWrap.GetPentFiles));
		L.RegFunction("LoadFile", new LuaCSFunction(FileHelperWrap.LoadFile));
		L.RegFunction("CheckFile", new LuaCSFunction(FileHelperWrap.CheckFile));
		L.RegFunction("LoadRemoteFile", new LuaCSFunction(FileHelperWrap.LoadRemoteFile));
		L.RegFunction("DownloadFile", new LuaCSFunction(FileHelperWrap.DownloadFile));
		L.RegFunction("MultiDownloadFile", new LuaCSFunction(FileHelperWrap.MultiDownloadFile));
		L.RegFunction("MultiUnzipFile", new LuaCSFunction(FileHelperWrap.MultiUnzipFile));
		L.RegFunction("UpdateAsset", new LuaCSFunction(FileHelperWrap.UpdateAsset));
		L.RegFunction("DelDir", new LuaCSFunction(FileHelperWrap.DelDir));
		L.RegFunction("DelModleDir", new LuaCSFunction(FileHelperWrap.DelModleDir));
		L.RegFunction("UpdateOneModuleAsset", new LuaCSFunction(FileHelperWrap.UpdateOneModuleAsset));
		L.RegFunction("UpdateAssets", new LuaCSFunction(FileHelperWrap.UpdateAssets));
		L.RegFunction("UpdateModuleAsset", new LuaCSFunction(FileHelperWrap.UpdateModuleAsset));
		L.RegFunction("WriteFile", new LuaCSFunction(FileHelperWrap.WriteFile));
		L.RegFunction("ExistsFile", new LuaCSFunction(FileHelperWrap.ExistsFile));
		L.RegFunction("GetLoadedTexture", new LuaCSFunction(FileHelperWrap.GetLoadedTexture));
		L.RegFunction("LoadTextureAsync", new LuaCSFunction(FileHelperWrap.LoadTextureAsync));
		L.RegFunction("UnloadTexture", new LuaCSFunction(FileHelperWrap.UnloadTexture));
		L.RegFunction("LoadTextureInternal", new LuaCSFunction(FileHelperWrap.LoadTextureInternal));
		// These two are Lua metamethods rather than plain methods: __eq runs when Lua compares two
		// FileHelper values with ==, and __tostring uses ToLua's shared handler.
		L.RegFunction("__eq", new LuaCSFunction(FileHelperWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Only a getter is given and the setter is null, so Lua can read Instance but has no C#
		// handler for assigning it.
		L.RegVar("Instance", new LuaCSFunction(FileHelperWrap.get_Instance), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be passed to the native Lua library as a function
	/// pointer under AOT compilation; every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateFile(IntPtr L)
	{
		int result;
		try
		{
			// The count includes self, so a Lua call such as
			// FileHelper.Instance:CreateFile(message, path) leaves three values on the stack: the
			// object, then the two strings.
			ToLua.CheckArgsCount(L, 3);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string message = ToLua.CheckString(L, 2);
			string completePath = ToLua.CheckString(L, 3);
			fileHelper.CreateFile(message, completePath);
			// CreateFile pushes nothing back, so the callback reports zero results to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error here instead of unwinding into the native Lua code
			// that called this method; whatever toluaL_exception returns is handed back unchanged.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteToFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string completePath = ToLua.CheckString(L, 2);
			// CheckByteBuffer turns the third argument into a byte[] and raises an error when it
			// cannot.
			byte[] bytes = ToLua.CheckByteBuffer(L, 3);
			fileHelper.WriteToFile(completePath, bytes);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteToFile2(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string completePath = ToLua.CheckString(L, 2);
			byte[] bytes = ToLua.CheckByteBuffer(L, 3);
			fileHelper.WriteToFile2(completePath, bytes);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int copyDir(IntPtr L)
	{
		int result;
		try
		{
			// copyDir is static, so there is no self on the stack: the two values are the source
			// and destination, and Lua calls it with dot syntax.
			ToLua.CheckArgsCount(L, 2);
			string srcDir = ToLua.CheckString(L, 1);
			string destDir = ToLua.CheckString(L, 2);
			FileHelper.copyDir(srcDir, destDir);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateDir(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string path = ToLua.CheckString(L, 2);
			fileHelper.CreateDir(path);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPentFiles(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string assetPath = ToLua.CheckString(L, 2);
			// Any value GetPentFiles may produce is not pushed, so Lua sees no return value from
			// this call.
			fileHelper.GetPentFiles(assetPath);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadFile(IntPtr L)
	{
		int result;
		try
		{
			// LoadFile has two C# overloads, chosen here by the number of stack values and their
			// Lua types. With three values, a boolean third argument selects LoadFile(path,
			// isMainFile), and a string third argument selects LoadFile(path, versions).
			int num = LuaDLL.lua_gettop(L);
			if (num == 3 && TypeChecker.CheckTypes(L, 1, typeof(FileHelper), typeof(string), typeof(bool)))
			{
				// CheckTypes has already matched the types, so the unchecked To* readers are used
				// in this branch.
				FileHelper fileHelper = (FileHelper)ToLua.ToObject(L, 1);
				string assetPath = ToLua.ToString(L, 2);
				bool isMainFile = LuaDLL.lua_toboolean(L, 3);
				AssetLoadFileOperation o = fileHelper.LoadFile(assetPath, isMainFile);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 3 && TypeChecker.CheckTypes(L, 1, typeof(FileHelper), typeof(string), typeof(string)))
			{
				FileHelper fileHelper = (FileHelper)ToLua.ToObject(L, 1);
				string assetPath = ToLua.ToString(L, 2);
				string versions = ToLua.ToString(L, 3);
				AssetLoadFileOperation o = fileHelper.LoadFile(assetPath, versions);
				ToLua.Push(L, o);
				result = 1;
			}
			else
			{
				// Reached when neither signature fits, for example a call with only two arguments.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: FileHelper.LoadFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string assetPath = ToLua.CheckString(L, 2);
			string versions = ToLua.CheckString(L, 3);
			AssetLoadFileOperation o = fileHelper.CheckFile(assetPath, versions);
			// The returned operation is pushed as a Lua object, so the caller keeps a handle it
			// can poll or wait on.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadRemoteFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string fileUrl = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, which is narrowed to float for the timeout.
			float timeOut = (float)LuaDLL.luaL_checknumber(L, 3);
			AssetLoadRemoteFileOperation o = fileHelper.LoadRemoteFile(fileUrl, timeOut);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownloadFile(IntPtr L)
	{
		int result;
		try
		{
			// Overload choice goes by argument count: three values download without a checksum
			// string, four pass the extra fileMd string to the second overload.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3 && TypeChecker.CheckTypes(L, 1, typeof(FileHelper), typeof(string), typeof(string)))
			{
				FileHelper fileHelper = (FileHelper)ToLua.ToObject(L, 1);
				string url = ToLua.ToString(L, 2);
				string destinationPath = ToLua.ToString(L, 3);
				Zenlarel.AssetHttpDownloadOperation o = fileHelper.DownloadFile(url, destinationPath);
				ToLua.Push(L, o);
				result = 1;
			}
			else if (num == 4 && TypeChecker.CheckTypes(L, 1, typeof(FileHelper), typeof(string), typeof(string), typeof(string)))
			{
				FileHelper fileHelper = (FileHelper)ToLua.ToObject(L, 1);
				string url = ToLua.ToString(L, 2);
				string destinationPath = ToLua.ToString(L, 3);
				string fileMd = ToLua.ToString(L, 4);
				Zenlarel.AssetHttpDownloadOperation o = fileHelper.DownloadFile(url, destinationPath, fileMd);
				ToLua.Push(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: FileHelper.DownloadFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MultiDownloadFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 7);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			// Argument 2 must convert to an array of FileItem objects; the next four arguments are
			// read in order as version, hash, package name and an update flag.
			Zenlarel.AssetMultiHttpDownloadOperation.FileItem[] items = ToLua.CheckObjectArray<Zenlarel.AssetMultiHttpDownloadOperation.FileItem>(L, 2);
			string version = ToLua.CheckString(L, 3);
			string hash = ToLua.CheckString(L, 4);
			string packageName = ToLua.CheckString(L, 5);
			bool updateModule = LuaDLL.luaL_checkboolean(L, 6);
			// The (int) cast truncates toward zero, so a Lua value of 2.9 becomes mode 2 and -1.5
			// becomes -1.
			int downloadMode = (int)LuaDLL.luaL_checknumber(L, 7);
			Zenlarel.AssetMultiHttpDownloadOperation o = fileHelper.MultiDownloadFile(items, version, hash, packageName, updateModule, downloadMode);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MultiUnzipFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			// Argument 2 is read as an array of FileListUnzipOperation.FileItem, and the boolean
			// in argument 3 is passed on as the del flag.
			FileListUnzipOperation.FileItem[] items = ToLua.CheckObjectArray<FileListUnzipOperation.FileItem>(L, 2);
			bool del = LuaDLL.luaL_checkboolean(L, 3);
			FileListUnzipOperation o = fileHelper.MultiUnzipFile(items, del);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateAsset(IntPtr L)
	{
		int result;
		try
		{
			// Four values: self, url, verString and version, all required to be strings after the
			// object.
			ToLua.CheckArgsCount(L, 4);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string url = ToLua.CheckString(L, 2);
			string verString = ToLua.CheckString(L, 3);
			string version = ToLua.CheckString(L, 4);
			AssetUpdateOperation o = fileHelper.UpdateAsset(url, verString, version);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelDir(IntPtr L)
	{
		int result;
		try
		{
			// DelDir takes no arguments beyond self, so the stack must hold exactly one value.
			ToLua.CheckArgsCount(L, 1);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			fileHelper.DelDir();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelModleDir(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string moduleName = ToLua.CheckString(L, 2);
			fileHelper.DelModleDir(moduleName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateOneModuleAsset(IntPtr L)
	{
		int result;
		try
		{
			// The three strings after self are passed in stack order as url, version and
			// friendVersion.
			ToLua.CheckArgsCount(L, 4);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string url = ToLua.CheckString(L, 2);
			string version = ToLua.CheckString(L, 3);
			string friendVersion = ToLua.CheckString(L, 4);
			AssetUpdateOneModuleOperation o = fileHelper.UpdateOneModuleAsset(url, version, friendVersion);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateAssets(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string url = ToLua.CheckString(L, 2);
			string verString = ToLua.CheckString(L, 3);
			string version = ToLua.CheckString(L, 4);
			// Same argument layout as UpdateAsset, but it calls UpdateAssets and returns its
			// operation.
			AssetUpdateOperation o = fileHelper.UpdateAssets(url, verString, version);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateModuleAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string url = ToLua.CheckString(L, 2);
			string version = ToLua.CheckString(L, 3);
			// luaL_checkboolean requires a Lua boolean in argument 4 and raises an error for other
			// types.
			bool updateCacheModules = LuaDLL.luaL_checkboolean(L, 4);
			AssetUpdateModuleOperation o = fileHelper.UpdateModuleAsset(url, version, updateCacheModules);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteFile(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// WriteFile also has two overloads: three values with a byte buffer third write bytes
			// to a path, four string values pass asset, destination and load paths to the other
			// overload.
			if (num == 3 && TypeChecker.CheckTypes(L, 1, typeof(FileHelper), typeof(string), typeof(byte[])))
			{
				FileHelper fileHelper = (FileHelper)ToLua.ToObject(L, 1);
				string path = ToLua.ToString(L, 2);
				// CheckByteBuffer is used here rather than a plain To* reader to produce the
				// byte[] from the value CheckTypes accepted.
				byte[] bytes = ToLua.CheckByteBuffer(L, 3);
				fileHelper.WriteFile(path, bytes);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes(L, 1, typeof(FileHelper), typeof(string), typeof(string), typeof(string)))
			{
				FileHelper fileHelper = (FileHelper)ToLua.ToObject(L, 1);
				string assetPath = ToLua.ToString(L, 2);
				string destinationPath = ToLua.ToString(L, 3);
				string loadPath = ToLua.ToString(L, 4);
				fileHelper.WriteFile(assetPath, destinationPath, loadPath);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: FileHelper.WriteFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ExistsFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string filePath = ToLua.CheckString(L, 2);
			bool b = fileHelper.ExistsFile(filePath);
			// The C# bool is pushed as a native Lua boolean, so Lua can test it directly.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoadedTexture(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string builderName = ToLua.CheckString(L, 2);
			string text;
			// GetLoadedTexture fills an out string; Lua receives the texture and that string as
			// two return values, in that order.
			UnityEngine.Texture2D o = fileHelper.GetLoadedTexture(builderName, out text);
			ToLua.Push(L, o);
			LuaDLL.lua_pushstring(L, text);
			// Two results are reported because both the texture and the out string were pushed.
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadTextureAsync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string assetPath = ToLua.CheckString(L, 2);
			AssetLoadTextureOperation o = fileHelper.LoadTextureAsync(assetPath);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadTexture(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string builderName = ToLua.CheckString(L, 2);
			// The boolean result of UnloadTexture is pushed back as the only return value.
			bool b = fileHelper.UnloadTexture(builderName);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadTextureInternal(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FileHelper fileHelper = (FileHelper)ToLua.CheckObject(L, 1, typeof(FileHelper));
			string path = ToLua.CheckString(L, 2);
			// Returns to Lua the boolean that LoadTextureInternal reports for the given path.
			bool b = fileHelper.LoadTextureInternal(path);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so the comparison uses Unity's
			// overloaded ==, under which a destroyed object compares equal to null. A value that
			// fails the cast throws, and the catch below turns that into a Lua error.
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = o == obj;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// No arguments are read; whatever FileHelper.Instance holds at the moment of the call
			// is pushed.
			ToLua.Push(L, FileHelper.Instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
