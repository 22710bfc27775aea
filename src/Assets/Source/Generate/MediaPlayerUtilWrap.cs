/*
 * Exposes MediaPlayerUtil, a MonoBehaviour, to Lua scripts through ToLua. Register binds each
 * Lua-visible name to one static callback below. Each callback reads its arguments from the Lua
 * stack at L, with the instance as argument 1, forwards them to the matching MediaPlayerUtil
 * member, and returns how many values it pushed. Exceptions thrown inside a callback are caught
 * and passed to toluaL_exception, which turns them into Lua errors instead of letting them cross
 * the native boundary. Register must run on a LuaState before Lua code uses the class.
 */
using System;
using LuaInterface;

public class MediaPlayerUtilWrap
{
	/// <summary>
	/// Declares the Lua class and its members in one pass; every RegFunction and RegVar call has to
	/// sit between BeginClass and EndClass so the names attach to this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type places this class under the base wrapper in
		// ToLua's type hierarchy.
		L.BeginClass(typeof(MediaPlayerUtil), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Play", Play);
		L.RegFunction("Seek", Seek);
		L.RegFunction("Pause", Pause);
		L.RegFunction("PlayAgain", PlayAgain);
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("AddTimeReachedListenerOnce", AddTimeReachedListenerOnce);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("RemoveAllListeners", RemoveAllListeners);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Notify", Notify);
		// Lua's == on two userdata goes through this __eq metamethod, which compares them as Unity
		// objects (see op_Equality).
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("_mediaPlayer", get__mediaPlayer, set__mediaPlayer);
		L.RegVar("mediaDisplay", get_mediaDisplay, set_mediaDisplay);
		L.RegVar("_zenlarelvideoplay", get__zenlarelvideoplay, set__zenlarelvideoplay);
		L.RegVar("nwovp", get_nwovp, set_nwovp);
		// A null setter makes the event-name constants read-only from Lua.
		L.RegVar("kEventMetaDataReady", get_kEventMetaDataReady, null);
		L.RegVar("kEventReadyToPlay", get_kEventReadyToPlay, null);
		L.RegVar("kEventStarted", get_kEventStarted, null);
		L.RegVar("kEventFirstFrameReady", get_kEventFirstFrameReady, null);
		L.RegVar("kEventFinishedPlaying", get_kEventFinishedPlaying, null);
		L.RegVar("kEventTimeReached", get_kEventTimeReached, null);
		L.RegVar("kEventClose", get_kEventClose, null);
		L.RegVar("PlayingPlayer", get_PlayingPlayer, null);
		// Loop is registered with a null getter, so Lua can assign it but cannot read it back.
		L.RegVar("Loop", null, set_Loop);
		L.RegVar("VideoPath", get_VideoPath, null);
		L.RegVar("IsPlaying", get_IsPlaying, null);
		L.RegVar("Time", get_Time, null);
		L.RegVar("VideoFile", get_VideoFile, null);
		// PlaybackRate is the only property here that has both a getter and a setter.
		L.RegVar("PlaybackRate", get_PlaybackRate, set_PlaybackRate);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// function pointer under AOT builds such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the instance, so a Lua call written obj:Play(path, once, loop)
			// arrives as 4 arguments.
			ToLua.CheckArgsCount(L, 4);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			string fullName = ToLua.CheckString(L, 2);
			// luaL_checkboolean raises a Lua error when the argument is not a boolean.
			bool onceAutoDelete = LuaDLL.luaL_checkboolean(L, 3);
			bool setLoop = LuaDLL.luaL_checkboolean(L, 4);
			mediaPlayerUtil.Play(fullName, onceAutoDelete, setLoop);
			// Returning 0 tells Lua that the call pushed no results.
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the managed exception into a Lua error, and its return
			// value is what the callback hands back to Lua.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Seek(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			// Lua numbers arrive as doubles and are narrowed to float here, so very fine seek
			// positions can lose precision.
			float rate = (float)LuaDLL.luaL_checknumber(L, 2);
			mediaPlayerUtil.Seek(rate);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			mediaPlayerUtil.Pause();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAgain(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			mediaPlayerUtil.PlayAgain();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		int result;
		try
		{
			// Listeners are keyed by event name, callback and subscriber table. CheckLuaTable
			// rejects nil, so Lua must pass a real table as the subscriber.
			ToLua.CheckArgsCount(L, 4);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			string name = ToLua.CheckString(L, 2);
			LuaFunction func = ToLua.CheckLuaFunction(L, 3);
			LuaTable subscriber = ToLua.CheckLuaTable(L, 4);
			mediaPlayerUtil.AddListener(name, func, subscriber);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTimeReachedListenerOnce(IntPtr L)
	{
		int result;
		try
		{
			// Five arguments: instance, event name, trigger time, callback and subscriber table.
			ToLua.CheckArgsCount(L, 5);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			string name = ToLua.CheckString(L, 2);
			// The trigger time is narrowed from a Lua double to float before being passed on.
			float time = (float)LuaDLL.luaL_checknumber(L, 3);
			LuaFunction func = ToLua.CheckLuaFunction(L, 4);
			LuaTable subscriber = ToLua.CheckLuaTable(L, 5);
			mediaPlayerUtil.AddTimeReachedListenerOnce(name, time, func, subscriber);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveListener(IntPtr L)
	{
		int result;
		try
		{
			// Removal takes the same three values as AddListener, so Lua must pass the same name,
			// function and table it registered with.
			ToLua.CheckArgsCount(L, 4);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			string name = ToLua.CheckString(L, 2);
			LuaFunction func = ToLua.CheckLuaFunction(L, 3);
			LuaTable subscriber = ToLua.CheckLuaTable(L, 4);
			mediaPlayerUtil.RemoveListener(name, func, subscriber);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllListeners(IntPtr L)
	{
		int result;
		try
		{
			// There are two overloads with the same arity, so the callback dispatches on the
			// actual argument count and types instead of calling CheckArgsCount.
			int num = LuaDLL.lua_gettop(L);
			// A string second argument selects removal by event name; a table selects removal by
			// subscriber. Lua strings and tables are distinct types, so at most one branch can
			// match.
			if (num == 2 && TypeChecker.CheckTypes(L, 1, typeof(MediaPlayerUtil), typeof(string)))
			{
				// ToObject is used instead of CheckObject because CheckTypes has already verified
				// both argument types.
				MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.ToObject(L, 1);
				string name = ToLua.ToString(L, 2);
				mediaPlayerUtil.RemoveAllListeners(name);
				result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes(L, 1, typeof(MediaPlayerUtil), typeof(LuaTable)))
			{
				MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.ToObject(L, 1);
				LuaTable subscriber = ToLua.ToLuaTable(L, 2);
				mediaPlayerUtil.RemoveAllListeners(subscriber);
				result = 0;
			}
			else
			{
				// Any other shape, such as a lone instance or a number as the second argument,
				// raises a Lua error naming the method.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: MediaPlayerUtil.RemoveAllListeners");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			mediaPlayerUtil.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Notify(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)ToLua.CheckObject(L, 1, typeof(MediaPlayerUtil));
			string eventName = ToLua.CheckString(L, 2);
			// The third argument has to be a DynamicDictionary object pushed from C#; a plain Lua
			// table fails CheckObject.
			DynamicDictionary param = (DynamicDictionary)ToLua.CheckObject(L, 3, typeof(DynamicDictionary));
			mediaPlayerUtil.Notify(eventName, param);
			result = 0;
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
			// ToObject does no type check, so a non-Unity argument makes the cast throw, which the
			// catch turns into a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null. For example,
			// comparing a destroyed MediaPlayerUtil with nil yields true.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			// Returns 1 because exactly one boolean was pushed.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__mediaPlayer(IntPtr L)
	{
		// obj is declared outside the try block so the catch can tell a nil instance apart from a
		// failure inside the member access.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			RenderHeads.Media.AVProVideo.MediaPlayer value = mediaPlayerUtil._mediaPlayer;
			ToLua.Push(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			// When argument 1 was nil, the error reads like Lua's own indexing error; otherwise
			// the exception's message is passed through.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index _mediaPlayer on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mediaDisplay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			RenderHeads.Media.AVProVideo.DisplayUGUI value = mediaPlayerUtil.mediaDisplay;
			ToLua.Push(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index mediaDisplay on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__zenlarelvideoplay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			ZenlarelVideo.AndroidMediaPlay value = mediaPlayerUtil._zenlarelvideoplay;
			ToLua.Push(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index _zenlarelvideoplay on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nwovp(IntPtr L)
	{
		int result;
		try
		{
			// nwovp is static, so this getter reads no instance and ignores argument 1.
			LuaDLL.lua_pushinteger(L, MediaPlayerUtil.nwovp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kEventMetaDataReady(IntPtr L)
	{
		int result;
		try
		{
			// The constant's value is its own name, so reading kEventMetaDataReady in Lua yields
			// the string "kEventMetaDataReady".
			LuaDLL.lua_pushstring(L, "kEventMetaDataReady");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kEventReadyToPlay(IntPtr L)
	{
		int result;
		try
		{
			// As with the other event constants, the pushed string matches the registered name
			// exactly.
			LuaDLL.lua_pushstring(L, "kEventReadyToPlay");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kEventStarted(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "kEventStarted");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kEventFirstFrameReady(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "kEventFirstFrameReady");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kEventFinishedPlaying(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "kEventFinishedPlaying");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kEventTimeReached(IntPtr L)
	{
		int result;
		try
		{
			// Pushes the literal name of the time-reached event, following the same pattern as the
			// other constants.
			LuaDLL.lua_pushstring(L, "kEventTimeReached");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kEventClose(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "kEventClose");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PlayingPlayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// The result is pushed through ToLua.Push, which hands Lua a reference to the
			// MediaPlayer component.
			RenderHeads.Media.AVProVideo.MediaPlayer playingPlayer = mediaPlayerUtil.PlayingPlayer;
			ToLua.Push(L, playingPlayer);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index PlayingPlayer on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VideoPath(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			string videoPath = mediaPlayerUtil.VideoPath;
			// VideoPath is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, videoPath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index VideoPath on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsPlaying(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// Reads the instance's IsPlaying property and pushes it to Lua as a boolean.
			bool isPlaying = mediaPlayerUtil.IsPlaying;
			LuaDLL.lua_pushboolean(L, isPlaying);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index IsPlaying on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Time(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			float time = mediaPlayerUtil.Time;
			// The float widens to a Lua double without loss.
			LuaDLL.lua_pushnumber(L, time);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Time on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VideoFile(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// VideoFile is read separately from VideoPath and pushed as its own string.
			string videoFile = mediaPlayerUtil.VideoFile;
			LuaDLL.lua_pushstring(L, videoFile);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index VideoFile on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PlaybackRate(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			float playbackRate = mediaPlayerUtil.PlaybackRate;
			// Reads the current rate as a float and pushes it as a Lua number.
			LuaDLL.lua_pushnumber(L, playbackRate);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index PlaybackRate on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__mediaPlayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// CheckUnityObject type-checks argument 2 and raises a Lua error if it is not a
			// MediaPlayer.
			RenderHeads.Media.AVProVideo.MediaPlayer mediaPlayer = (RenderHeads.Media.AVProVideo.MediaPlayer)ToLua.CheckUnityObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer));
			mediaPlayerUtil._mediaPlayer = mediaPlayer;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index _mediaPlayer on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mediaDisplay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// The new value must be a DisplayUGUI; a value of any other type is rejected before
			// the field is assigned.
			RenderHeads.Media.AVProVideo.DisplayUGUI mediaDisplay = (RenderHeads.Media.AVProVideo.DisplayUGUI)ToLua.CheckUnityObject(L, 2, typeof(RenderHeads.Media.AVProVideo.DisplayUGUI));
			mediaPlayerUtil.mediaDisplay = mediaDisplay;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index mediaDisplay on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__zenlarelvideoplay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// The value is checked as an AndroidMediaPlay before it replaces the field.
			ZenlarelVideo.AndroidMediaPlay zenlarelvideoplay = (ZenlarelVideo.AndroidMediaPlay)ToLua.CheckUnityObject(L, 2, typeof(ZenlarelVideo.AndroidMediaPlay));
			mediaPlayerUtil._zenlarelvideoplay = zenlarelvideoplay;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index _zenlarelvideoplay on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nwovp(IntPtr L)
	{
		int result;
		try
		{
			// The value comes from argument 2 and argument 1 is not read. The cast truncates
			// toward zero, so 2.7 stores 2 and -1.5 stores -1.
			int nwovp = (int)LuaDLL.luaL_checknumber(L, 2);
			MediaPlayerUtil.nwovp = nwovp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Loop(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// Loop accepts only a Lua boolean; a number or nil raises a Lua error.
			bool loop = LuaDLL.luaL_checkboolean(L, 2);
			mediaPlayerUtil.Loop = loop;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index Loop on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PlaybackRate(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			MediaPlayerUtil mediaPlayerUtil = (MediaPlayerUtil)obj;
			// The rate is narrowed from double to float; any range rules belong to the
			// PlaybackRate setter on MediaPlayerUtil.
			float playbackRate = (float)LuaDLL.luaL_checknumber(L, 2);
			mediaPlayerUtil.PlaybackRate = playbackRate;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index PlaybackRate on a nil value" : e.Message);
		}
		return result;
	}
}
