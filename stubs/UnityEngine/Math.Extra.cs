// Stand-in for Unity's Mathf (members added for the scroll views): SmoothStep as Unity computes it.
namespace UnityEngine
{
    public static partial class Mathf
    {
        /// <summary>Interpolates from → to with smoothing at both ends (t clamped to 0..1).</summary>
        public static float SmoothStep(float from, float to, float t)
        {
            t = Clamp01(t);
            t = -2f * t * t * t + 3f * t * t;
            return to * t + from * (1f - t);
        }
    }
}
