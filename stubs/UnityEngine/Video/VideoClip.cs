// Stand-in for UnityEngine.Video: VideoClip as a plain holder.
namespace UnityEngine.Video
{
    public sealed class VideoClip : Object { }
}
