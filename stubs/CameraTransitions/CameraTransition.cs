// Stand-in for Camera Transitions (camera-to-camera transition effects asset): DoTransition runs over Time.deltaTime
// (Progress 0 -> 1, eased), raises onFirstFrame / onLastFrame, and leaves the target camera the enabled one.
using System;
using UnityEngine;

namespace CameraTransitions
{
    public enum CameraTransitionEffects
    {
        CrossZoom, Cube, Doom, FadeToColor, FadeToGrayscale, Flash, Flip, Fold, Gate, Glitch, LinearBlur, Mosaic,
        PageCurl, PageCurlAdvanced, PageFlip, Pixelate, Radial, RandomGrid, SmoothCircle, SmoothLine, Swap, Valentine, WarpWave
    }
    public enum EaseType { Linear, Sine, Quad, Cubic, Quart, Quint, Expo, Circ, Back, Elastic, Bounce }
    public enum EaseMode { In, Out, InOut }

    public class CameraTransition : MonoBehaviour
    {
        public delegate void On_FirstFrame();
        public enum ProgressModes { Automatic, Manual }
        public enum RenderTextureModes { Automatic, Manual }
        public enum RenderTextureSizes { SameAsScreen, HalfScreen, QuarterScreen, Video_2160p, Video_1080p, Video_720p, Video_480p }
        public enum RenderTextureUpdateModes { AllFrames, FirstFrameOnly }

        public On_FirstFrame onFirstFrame;
        public On_FirstFrame onLastFrame;
        public CameraTransitionEffects Transition { get; set; }
        public float Progress { get; set; }
        public Camera FromCamera { get; set; }
        public Camera ToCamera { get; set; }
        public float Time { get; set; }
        public bool IsRunning { get; private set; }
        public ProgressModes ProgressMode { get; set; }
        public RenderTextureModes RenderTextureMode { get; set; }
        public RenderTextureSizes RenderTextureSize { get; set; }
        public RenderTextureUpdateModes RenderTextureUpdateMode { get; set; }
        public bool InvertRenderTexture { get; set; }
        public EaseType EaseType { get; set; }
        public EaseMode EaseMode { get; set; }

        float elapsed;
        bool firstFrameDone;

        public bool CheckTransition(CameraTransitionEffects transition) { return Enum.IsDefined(typeof(CameraTransitionEffects), transition); }

        public void DoTransition(CameraTransitionEffects transition, Camera from, Camera to, float time, params object[] parameters)
        { DoTransition(transition, from, to, time, EaseType.Linear, EaseMode.InOut, parameters); }

        public void DoTransition(CameraTransitionEffects transition, Camera from, Camera to, float time, EaseType easeType, EaseMode easeMode, params object[] parameters)
        {
            if (from == null || to == null || from == to) { Debug.LogWarning("CameraTransition: invalid cameras"); return; }
            if (IsRunning) { Debug.LogWarning("CameraTransition: a transition is already running"); return; }
            Transition = transition; FromCamera = from; ToCamera = to; Time = time; EaseType = easeType; EaseMode = easeMode;
            Progress = 0f; elapsed = 0f; firstFrameDone = false; IsRunning = true;
            from.enabled = true; to.enabled = false; // the target is rendered into the effect until the end
            if (time <= 0f) Step(0f);
        }

        void Update() { if (IsRunning) Step(UnityEngine.Time.deltaTime); }

        void Step(float dt)
        {
            if (!firstFrameDone) { firstFrameDone = true; if (onFirstFrame != null) onFirstFrame(); }
            if (ProgressMode == ProgressModes.Automatic)
            {
                elapsed += dt;
                Progress = Time > 0f ? Ease(EaseType, EaseMode, Mathf.Clamp01(elapsed / Time)) : 1f;
                if (Time > 0f && elapsed < Time) return;
                Progress = 1f;
            }
            else if (Progress < 1f) return;
            IsRunning = false;
            if (FromCamera != null) FromCamera.enabled = false;
            if (ToCamera != null) ToCamera.enabled = true;
            if (onLastFrame != null) onLastFrame();
        }

        public static float Ease(EaseType type, EaseMode mode, float t)
        {
            if (mode == EaseMode.In) return EaseIn(type, t);
            if (mode == EaseMode.Out) return 1f - EaseIn(type, 1f - t);
            return t < 0.5f ? EaseIn(type, t * 2f) / 2f : 1f - EaseIn(type, (1f - t) * 2f) / 2f;
        }

        static float EaseIn(EaseType type, float t)
        {
            switch (type)
            {
                case EaseType.Sine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case EaseType.Quad: return t * t;
                case EaseType.Cubic: return t * t * t;
                case EaseType.Quart: return t * t * t * t;
                case EaseType.Quint: return t * t * t * t * t;
                case EaseType.Expo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
                case EaseType.Circ: return 1f - (float)Math.Sqrt(1 - t * t);
                case EaseType.Back: return t * t * (2.70158f * t - 1.70158f);
                case EaseType.Elastic: return t <= 0f || t >= 1f ? t : -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3));
                case EaseType.Bounce: return 1f - BounceOut(1f - t);
                default: return t;
            }
        }

        static float BounceOut(float t)
        {
            if (t < 1 / 2.75f) return 7.5625f * t * t;
            if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5 / 2.75) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
        }
    }
}
