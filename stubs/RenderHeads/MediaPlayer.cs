// Stand-in for AVPro Video (RenderHeads video player asset): MediaPlayer opens a file or URL (no decoding), plays
// on a clock advanced by Update (Time.deltaTime) or Advance(seconds), and raises MediaPlayerEvent events
// (MetaDataReady, ReadyToPlay, FirstFrameReady, Started, FinishedPlaying, Closing, Error) like the real player.
// Duration: read from an MP4/MOV file's 'mvhd' box, else DurationMs (default MediaPlayer.DefaultDurationMs).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode { None = 0, LoadFailed = 100, DecodeFailed = 200 }

    public interface IMediaControl
    {
        void Rewind(); void Seek(float timeMs); float GetCurrentTimeMs(); bool IsPlaying();
        bool IsLooping(); void SetLooping(bool looping); float GetPlaybackRate(); void SetPlaybackRate(float rate);
    }

    public interface IMediaInfo
    {
        float GetDurationMs();
    }

    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation { AbsolutePathOrURL, RelativeToProjectFolder, RelativeToStreamingAssetsFolder, RelativeToDataFolder, RelativeToPersistentDataFolder }

        /// <summary>Duration used when the file's own duration cannot be read (milliseconds).</summary>
        public static float DefaultDurationMs = 5000f;

        public FileLocation m_VideoLocation = FileLocation.RelativeToStreamingAssetsFolder;
        public string m_VideoPath;
        public bool m_AutoOpen = true;
        public bool m_AutoStart = true;
        public bool m_Loop;
        public float m_PlaybackRate = 1f;
        public MediaPlayerEvent m_events;

        public MediaPlayerEvent Events { get { if (m_events == null) m_events = new MediaPlayerEvent(); return m_events; } }
        public IMediaControl Control { get { return control; } }
        public IMediaInfo Info { get { return control; } }
        public string VideoPath { get { return m_VideoPath; } }
        public string FullPath { get; private set; }
        public bool VideoOpened { get { return control.opened; } }
        public float DurationMs { get { return control.durationMs; } set { control.durationMs = value; } }

        readonly Player control;
        readonly List<KeyValuePair<MediaPlayerEvent.EventType, ErrorCode>> pending = new List<KeyValuePair<MediaPlayerEvent.EventType, ErrorCode>>();

        public MediaPlayer() { control = new Player(this); }

        void Start() { if (m_AutoOpen && !string.IsNullOrEmpty(m_VideoPath) && !control.opened) OpenVideoFromFile(m_VideoLocation, m_VideoPath, m_AutoStart); }
        void Update() { Advance(Time.deltaTime); }
        void OnDestroy() { CloseVideo(); }

        public static string GetFilePath(string path, FileLocation location)
        {
            switch (location)
            {
                case FileLocation.RelativeToProjectFolder: return Path.GetFullPath(Path.Combine(Path.Combine(Application.dataPath, ".."), path));
                case FileLocation.RelativeToStreamingAssetsFolder: return Path.Combine(Application.streamingAssetsPath, path);
                case FileLocation.RelativeToDataFolder: return Path.Combine(Application.dataPath, path);
                case FileLocation.RelativeToPersistentDataFolder: return Path.Combine(Application.persistentDataPath, path);
                default: return path;
            }
        }

        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
        {
            m_VideoLocation = location; m_VideoPath = path; m_AutoStart = autoPlay;
            if (string.IsNullOrEmpty(path)) { Debug.LogError("[AVProVideo] No file path specified"); return false; }
            if (control.opened) CloseVideo();
            FullPath = GetFilePath(path, location);
            bool isUrl = FullPath.Contains("://");
            string local = FullPath.StartsWith("file://") ? FullPath.Substring(7) : FullPath;
            if (!isUrl || FullPath.StartsWith("file://"))
            {
                if (!File.Exists(local)) { Queue(MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed); return true; }
            }
            control.Open(isUrl && !FullPath.StartsWith("file://") ? -1f : ReadMp4DurationMs(local));
            Queue(MediaPlayerEvent.EventType.MetaDataReady, ErrorCode.None);
            Queue(MediaPlayerEvent.EventType.ReadyToPlay, ErrorCode.None);
            if (autoPlay) Play();
            return true;
        }

        public void CloseVideo()
        {
            if (!control.opened) return;
            Raise(MediaPlayerEvent.EventType.Closing, ErrorCode.None);
            control.Close(); pending.Clear();
        }

        public void Play() { if (control.opened) control.Play(); else m_AutoStart = true; }
        public void Pause() { control.Pause(); }

        /// <summary>Advances the playback clock by seconds (scaled by the playback rate) and delivers queued events.</summary>
        public void Advance(float seconds)
        {
            Flush();
            if (!control.opened || !control.playing) return;
            control.timeMs += seconds * 1000f * control.rate;
            if (control.timeMs < control.durationMs) return;
            if (control.loop && control.durationMs > 0) { control.timeMs %= control.durationMs; return; }
            Finish();
        }

        /// <summary>Ends playback now: the clock goes to the end and FinishedPlaying is raised.</summary>
        public void Finish()
        {
            if (!control.opened) return;
            Flush();
            control.timeMs = control.durationMs; control.playing = false; control.finished = true;
            Raise(MediaPlayerEvent.EventType.FinishedPlaying, ErrorCode.None);
        }

        internal void Queue(MediaPlayerEvent.EventType type, ErrorCode code) { pending.Add(new KeyValuePair<MediaPlayerEvent.EventType, ErrorCode>(type, code)); }
        void Flush()
        {
            while (pending.Count > 0) { var e = pending[0]; pending.RemoveAt(0); Raise(e.Key, e.Value); }
        }
        void Raise(MediaPlayerEvent.EventType type, ErrorCode code) { Events.Invoke(this, type, code); }

        // Duration from the 'mvhd' box of an MP4/MOV file, or -1 when it cannot be read.
        static float ReadMp4DurationMs(string file)
        {
            try
            {
                byte[] head = new byte[Math.Min(new FileInfo(file).Length, 4 << 20)];
                using (var fs = File.OpenRead(file)) { int n = 0, r; while (n < head.Length && (r = fs.Read(head, n, head.Length - n)) > 0) n += r; }
                for (int i = 4; i + 32 < head.Length; i++)
                {
                    if (head[i] != 'm' || head[i + 1] != 'v' || head[i + 2] != 'h' || head[i + 3] != 'd') continue;
                    int v = head[i + 4];
                    long scale = v == 1 ? ReadBigEndian(head, i + 24, 4) : ReadBigEndian(head, i + 16, 4);
                    long dur = v == 1 ? ReadBigEndian(head, i + 28, 8) : ReadBigEndian(head, i + 20, 4);
                    return scale > 0 ? dur * 1000f / scale : -1f;
                }
            }
            catch (Exception) { }
            return -1f;
        }
        static long ReadBigEndian(byte[] b, int at, int n) { long r = 0; for (int i = 0; i < n; i++) r = (r << 8) | b[at + i]; return r; }

        sealed class Player : IMediaControl, IMediaInfo
        {
            readonly MediaPlayer owner;
            internal bool opened, playing, finished, started;
            internal float timeMs, durationMs = -1f, rate = 1f;
            internal bool loop;
            public Player(MediaPlayer owner) { this.owner = owner; }

            internal void Open(float fileDurationMs)
            {
                opened = true; playing = finished = started = false; timeMs = 0;
                if (fileDurationMs > 0) durationMs = fileDurationMs; else if (durationMs <= 0) durationMs = DefaultDurationMs;
                loop = owner.m_Loop; rate = owner.m_PlaybackRate;
            }
            internal void Close() { opened = playing = finished = started = false; timeMs = 0; }

            public void Play()
            {
                if (!opened) return;
                if (finished) { finished = false; timeMs = 0; }
                playing = true;
                if (!started) { started = true; owner.Queue(MediaPlayerEvent.EventType.FirstFrameReady, ErrorCode.None); owner.Queue(MediaPlayerEvent.EventType.Started, ErrorCode.None); }
            }
            public void Pause() { playing = false; }
            public void Rewind() { timeMs = 0; finished = false; }
            public void Seek(float ms) { timeMs = Mathf.Clamp(ms, 0, durationMs); finished = false; }
            public float GetCurrentTimeMs() { return timeMs; }
            public bool IsPlaying() { return playing; }
            public bool IsLooping() { return loop; }
            public void SetLooping(bool looping) { loop = looping; owner.m_Loop = looping; }
            public float GetPlaybackRate() { return rate; }
            public void SetPlaybackRate(float r) { rate = r; owner.m_PlaybackRate = r; }
            public float GetDurationMs() { return opened ? durationMs : 0f; }
        }
    }

    /// <summary>
    /// Empty in this stub, so it shows nothing; in AVPro Video, DisplayUGUI is a uGUI graphic that
    /// draws a MediaPlayer's video frames.
    /// </summary>
    public class DisplayUGUI : MonoBehaviour { }
}
