// Stand-in for AVPro Video (RenderHeads video player asset): MediaPlayerEvent, the player's event of
// (player, event type, error code) with UnityEvent's AddListener / RemoveListener / RemoveAllListeners / Invoke.
using System;
using System.Collections.Generic;

namespace RenderHeads.Media.AVProVideo
{
    /// <summary>
    /// A plain listener list here, not a UnityEvent as in AVPro, so Inspector-set listeners never
    /// exist.
    /// </summary>
    public class MediaPlayerEvent
    {
        public enum EventType
        {
            MetaDataReady, ReadyToPlay, Started, FirstFrameReady, FinishedPlaying, Closing, Error, SubtitleChange,
            Stalled, Unstalled, ResolutionChanged, StartedSeeking, FinishedSeeking, StartedBuffering, FinishedBuffering
        }

        readonly List<Action<MediaPlayer, EventType, ErrorCode>> listeners = new List<Action<MediaPlayer, EventType, ErrorCode>>();

        public void AddListener(Action<MediaPlayer, EventType, ErrorCode> call) { listeners.Add(call); }
        public void RemoveListener(Action<MediaPlayer, EventType, ErrorCode> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke(MediaPlayer player, EventType type, ErrorCode errorCode) { foreach (var l in listeners.ToArray()) l(player, type, errorCode); }
    }
}
