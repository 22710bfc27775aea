/*
 * Wraps one MediaPlayer. Awake finds or adds it and subscribes OnMediaPlayerEvent to its events,
 * and HookPlayer moves that subscription if _mediaPlayer is replaced. Player events are mapped to
 * the kEvent* names and sent to a separate LuaEventEmitter per name, with the video's path and
 * file name as arguments. Time-reached listeners are kept apart and checked each frame against the
 * playback time, each firing once. Lua drives playback through Play, Seek, Pause and PlayAgain.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LuaInterface;
using RenderHeads.Media.AVProVideo;

// Plays a video on an AVPro MediaPlayer for Lua and forwards the player's events to Lua listeners.
public class MediaPlayerUtil : MonoBehaviour
{
    public const string kEventMetaDataReady = "kEventMetaDataReady";
    public const string kEventReadyToPlay = "kEventReadyToPlay";
    public const string kEventStarted = "kEventStarted";
    public const string kEventFirstFrameReady = "kEventFirstFrameReady";
    public const string kEventFinishedPlaying = "kEventFinishedPlaying";
    public const string kEventTimeReached = "kEventTimeReached";
    public const string kEventClose = "kEventClose";

    public static int nwovp = 0;

    public MediaPlayer _mediaPlayer;
    public DisplayUGUI mediaDisplay;
    public ZenlarelVideo.AndroidMediaPlay _zenlarelvideoplay;

    /// <summary>
    /// A one-shot listener: name groups it for removal, and time is a playback time in seconds.
    /// </summary>
    class TimeReachedItem : LuaListenerItem
    {
        public string name;
        public float time;
    }

    /// <summary>
    /// One emitter per event name, and each emitter uses that same name as its only key.
    /// </summary>
    Dictionary<string, LuaEventEmitter<LuaListenerItem>> emitters = new Dictionary<string, LuaEventEmitter<LuaListenerItem>>();
    List<TimeReachedItem> timeReachedItems = new List<TimeReachedItem>();
    /// <summary>
    /// The player whose Events currently hold OnMediaPlayerEvent, so the listener is removed from
    /// the right player.
    /// </summary>
    MediaPlayer hookedPlayer;
    string videoPath;
    /// <summary>
    /// Set by Play and cleared when the first FinishedPlaying closes the video.
    /// </summary>
    bool autoDelete;

    public MediaPlayer PlayingPlayer
    {
        // Stays null until a video is opened, and while it is null, time-reached checks pause.
        get { return _mediaPlayer != null && _mediaPlayer.VideoOpened ? _mediaPlayer : null; }
    }

    public bool Loop
    {
        set { _mediaPlayer.Control.SetLooping(value); }
    }

    public string VideoPath
    {
        get { return videoPath; }
    }

    public string VideoFile
    {
        // A null or empty path is returned unchanged; "/sdcard/v/a.mp4" gives "a.mp4".
        get { return string.IsNullOrEmpty(videoPath) ? videoPath : Path.GetFileName(videoPath); }
    }

    public bool IsPlaying
    {
        get { return _mediaPlayer != null && _mediaPlayer.Control.IsPlaying(); }
    }

    // Current playback time in seconds.
    public float Time
    {
        // Converts milliseconds to seconds: 2500 ms gives 2.5.
        get { return _mediaPlayer == null ? 0 : _mediaPlayer.Control.GetCurrentTimeMs() / 1000f; }
    }

    public float PlaybackRate
    {
        get { return _mediaPlayer.Control.GetPlaybackRate(); }
        set { _mediaPlayer.Control.SetPlaybackRate(value); }
    }

    void Awake()
    {
        if (_mediaPlayer == null) _mediaPlayer = GetComponent<MediaPlayer>();
        if (_mediaPlayer == null) _mediaPlayer = gameObject.AddComponent<MediaPlayer>();
        HookPlayer();
    }

    void Update()
    {
        // Skips all work when no listener is waiting or no video is open.
        if (timeReachedItems.Count == 0 || PlayingPlayer == null) return;
        float now = Time;
        // Works on a copy so items can be removed during the loop. All items whose time has passed
        // fire in the same frame.
        foreach (TimeReachedItem item in timeReachedItems.ToArray())
        {
            // A time already passed when the listener was added fires on the next frame with an
            // open video. Seeking back does not re-arm a listener that has fired.
            if (now < item.time) continue;
            // Removed before the call, so each item fires at most once, even if the Lua function
            // throws.
            timeReachedItems.Remove(item);
            DynamicDictionary args = NewArgs();
            args.set("time", item.time);
            if (item.luaTable != null) item.luaFunc.Call(item.luaTable, args);
            else item.luaFunc.Call(args);
        }
    }

    void OnDestroy()
    {
        // Unsubscribes so the player no longer calls back into the destroyed component.
        if (hookedPlayer != null) hookedPlayer.Events.RemoveListener(OnMediaPlayerEvent);
    }

    // Plays the file at fullName; onceAutoDelete closes the video when it has played to its end.
    public void Play(string fullName, bool onceAutoDelete, bool setLoop)
    {
        // Re-hooks in case _mediaPlayer was replaced since Awake.
        HookPlayer();
        videoPath = fullName;
        autoDelete = onceAutoDelete;
        _mediaPlayer.m_Loop = setLoop;
        // The last argument starts playback as soon as the file is open.
        _mediaPlayer.OpenVideoFromFile(MediaPlayer.FileLocation.AbsolutePathOrURL, fullName, true);
    }

    // Seeks to rate (0..1) of the video's duration.
    public void Seek(float rate)
    {
        // Scales the duration by rate: 0.5 on a 120000 ms video seeks to 60000 ms.
        _mediaPlayer.Control.Seek(rate * _mediaPlayer.Info.GetDurationMs());
    }

    public void Pause()
    {
        _mediaPlayer.Pause();
    }

    public void PlayAgain()
    {
        _mediaPlayer.Control.Rewind();
        _mediaPlayer.Play();
    }

    public void AddListener(string name, LuaFunction func, LuaTable subscriber)
    {
        LuaEventEmitter<LuaListenerItem> emitter;
        if (!emitters.TryGetValue(name, out emitter))
        {
            emitter = new LuaEventEmitter<LuaListenerItem>();
            emitters.Add(name, emitter);
        }
        // The name is both the dictionary key and the emitter key, so Notify(name) reaches these
        // listeners.
        emitter.AddListener(name, func, subscriber);
    }

    // func(subscriber, args) is called once, when the playback time reaches time (seconds).
    public void AddTimeReachedListenerOnce(string name, float time, LuaFunction func, LuaTable subscriber)
    {
        // A null function is ignored. Duplicates are not filtered, so adding the same function
        // twice fires it twice.
        if (func == null) return;
        TimeReachedItem item = new TimeReachedItem();
        item.name = name;
        item.time = time;
        item.luaFunc = func;
        item.luaTable = subscriber;
        timeReachedItems.Add(item);
    }

    public void RemoveListener(string name, LuaFunction func, LuaTable subscriber)
    {
        LuaEventEmitter<LuaListenerItem> emitter;
        if (emitters.TryGetValue(name, out emitter)) emitter.RemoveListener(name, func, subscriber);
        // Time-reached items must match on name as well as on function and table.
        timeReachedItems.RemoveAll(item => item.name == name && Equals(item.luaFunc, func) && Equals(item.luaTable, subscriber));
    }

    public void RemoveAllListeners(string name)
    {
        // Drops the whole emitter for the name, together with the name's pending time listeners.
        emitters.Remove(name);
        timeReachedItems.RemoveAll(item => item.name == name);
    }

    public void RemoveAllListeners(LuaTable subscriber)
    {
        foreach (LuaEventEmitter<LuaListenerItem> emitter in emitters.Values) emitter.RemoveAllListeners(subscriber);
        timeReachedItems.RemoveAll(item => Equals(item.luaTable, subscriber));
    }

    public void Clear()
    {
        emitters.Clear();
        timeReachedItems.Clear();
    }

    public void Notify(string eventName, DynamicDictionary param)
    {
        LuaEventEmitter<LuaListenerItem> emitter;
        if (emitters.TryGetValue(eventName, out emitter)) emitter.Notify(eventName, param);
    }

    void HookPlayer()
    {
        // When the player is the same, including null and null, the subscription is left alone, so
        // repeated calls add no duplicate listener.
        if (hookedPlayer == _mediaPlayer) return;
        if (hookedPlayer != null) hookedPlayer.Events.RemoveListener(OnMediaPlayerEvent);
        hookedPlayer = _mediaPlayer;
        if (hookedPlayer != null) hookedPlayer.Events.AddListener(OnMediaPlayerEvent);
    }

    DynamicDictionary NewArgs()
    {
        DynamicDictionary args = new DynamicDictionary();
        args.set("videoPath", VideoPath);
        args.set("videoFile", VideoFile);
        return args;
    }

    void OnMediaPlayerEvent(MediaPlayer player, MediaPlayerEvent.EventType type, ErrorCode code)
    {
        string name = null;
        switch (type)
        {
            case MediaPlayerEvent.EventType.MetaDataReady: name = kEventMetaDataReady; break;
            case MediaPlayerEvent.EventType.ReadyToPlay: name = kEventReadyToPlay; break;
            case MediaPlayerEvent.EventType.Started: name = kEventStarted; break;
            case MediaPlayerEvent.EventType.FirstFrameReady: name = kEventFirstFrameReady; break;
            case MediaPlayerEvent.EventType.FinishedPlaying: name = kEventFinishedPlaying; break;
            case MediaPlayerEvent.EventType.Closing: name = kEventClose; break;
        }
        // Event types without a mapping above produce no notification.
        if (name == null) return;
        // Listeners run before the auto close, so they still receive the finished video's path.
        Notify(name, NewArgs());
        if (type == MediaPlayerEvent.EventType.FinishedPlaying && autoDelete)
        {
            // Cleared before closing, so auto delete applies to only one finish.
            autoDelete = false;
            player.CloseVideo();
        }
    }
}
