// Stand-in for UnityEngine.Video: VideoClip and VideoPlayer as plain holders (Play/Pause/Stop flip isPlaying; Prepare completes at once and raises prepareCompleted).
using System;

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }
    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }
    public enum VideoAspectRatio { NoScaling = 0, FitVertically = 1, FitHorizontally = 2, FitInside = 3, FitOutside = 4, Stretch = 5 }
    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }
    public enum VideoTimeReference { Freerun = 0, InternalTime = 1, ExternalTime = 2 }

    public sealed class VideoClip : Object
    {
        public string originalPath { get; set; }
        public ulong frameCount { get; set; }
        public double frameRate { get; set; } = 30;
        public double length { get; set; }
        public uint width { get; set; }
        public uint height { get; set; }
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
        public event EventHandler prepareCompleted, started, loopPointReached, seekCompleted, frameDropped;
        public event ErrorEventHandler errorReceived;
        public event FrameReadyEventHandler frameReady;
        public event TimeEventHandler clockResyncOccurred;
        bool prepared, playing, paused;
        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        public VideoRenderMode renderMode { get; set; } = VideoRenderMode.MaterialOverride;
        public Camera targetCamera { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Renderer targetMaterialRenderer { get; set; }
        public string targetMaterialProperty { get; set; } = "_MainTex";
        public VideoAspectRatio aspectRatio { get; set; } = VideoAspectRatio.FitVertically;
        public float targetCameraAlpha { get; set; } = 1;
        public Texture texture { get { return targetTexture; } }
        public bool playOnAwake { get; set; } = true;
        public bool waitForFirstFrame { get; set; } = true;
        public bool isLooping { get; set; }
        public bool skipOnDrop { get; set; } = true;
        public bool sendFrameReadyEvents { get; set; }
        public float playbackSpeed { get; set; } = 1;
        public double time { get; set; }
        public long frame { get; set; }
        public ulong frameCount { get { return clip == null ? 0 : clip.frameCount; } }
        public float frameRate { get { return clip == null ? 0 : (float)clip.frameRate; } }
        public double length { get { return clip == null ? 0 : clip.length; } }
        public uint width { get { return clip == null ? 0 : clip.width; } }
        public uint height { get { return clip == null ? 0 : clip.height; } }
        public bool isPrepared { get { return prepared; } }
        public bool isPlaying { get { return playing; } }
        public bool isPaused { get { return paused; } }
        public bool canSetTime { get { return true; } }
        public bool canStep { get { return true; } }
        public bool canSetPlaybackSpeed { get { return true; } }
        public VideoAudioOutputMode audioOutputMode { get; set; } = VideoAudioOutputMode.AudioSource;
        public ushort controlledAudioTrackCount { get; set; } = 1;
        public void EnableAudioTrack(ushort trackIndex, bool enabled) { }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void SetDirectAudioMute(ushort trackIndex, bool mute) { }
        public void SetDirectAudioVolume(ushort trackIndex, float volume) { }
        public void Prepare() { if (!prepared) { prepared = true; if (prepareCompleted != null) prepareCompleted(this); } }
        public void Play() { Prepare(); playing = true; paused = false; if (started != null) started(this); }
        public void Pause() { playing = false; paused = true; }
        public void Stop() { playing = false; paused = false; prepared = false; time = 0; frame = 0; }
        public void StepForward() { frame++; }
        /// <summary>Stand-in: ends playback as if the clip reached its end (raises loopPointReached).</summary>
        public void SimulateEnd() { if (!isLooping) playing = false; if (loopPointReached != null) loopPointReached(this); }
        /// <summary>Stand-in: raises errorReceived with the message.</summary>
        public void SimulateError(string message) { playing = false; if (errorReceived != null) errorReceived(this, message); }
    }
}
