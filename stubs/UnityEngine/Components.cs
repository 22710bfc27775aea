// Stand-in for Unity's other components (Canvas, CanvasGroup, CanvasRenderer, Animator, Animation, AudioSource, AudioListener, ParticleSystem): plain holders of what is set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100;
        public float scaleFactor { get; set; } = 1;
        public float referencePixelsPerUnit { get; set; } = 100;
        public bool overrideSorting { get; set; }
        public bool pixelPerfect { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas { get { Canvas c = this; for (var t = transform.parent; t != null; t = t.parent) { var p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
        public static void ForceUpdateCanvases() { }
    }
    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
    public sealed class CanvasRenderer : Component
    {
        Color color = Color.white;
        public bool cull { get; set; }
        public void SetColor(Color c) { color = c; }
        public Color GetColor() { return color; }
        public void SetAlpha(float a) { color.a = a; }
        public float GetAlpha() { return color.a; }
        public void Clear() { }
    }

    public class RuntimeAnimatorController : Object { public AnimationClip[] animationClips { get; set; } = new AnimationClip[0]; }
    public class AnimationClip : Object { public float length { get; set; } public float frameRate { get; set; } = 60; public WrapMode wrapMode { get; set; } public bool legacy { get; set; } }
    public struct AnimatorStateInfo
    {
        internal int hash; internal float time;
        public bool IsName(string name) { return Animator.StringToHash(name) == hash; }
        public int fullPathHash { get { return hash; } }
        public int shortNameHash { get { return hash; } }
        public float normalizedTime { get { return time; } }
        public float length { get { return 0; } }
        public float speed { get { return 1; } }
        public bool loop { get { return false; } }
    }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    /// <summary>Holds parameters and the last played state (no animation runs).</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        int state;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool isInitialized { get { return true; } }
        public int layerCount { get { return 1; } }
        public static int StringToHash(string name) { unchecked { int h = 0; foreach (var c in name ?? "") h = h * 31 + c; return h; } }
        T Get<T>(int id) { object v; return parameters.TryGetValue(id, out v) && v is T ? (T)v : default(T); }
        public void SetTrigger(string name) { parameters[StringToHash(name)] = true; }
        public void SetTrigger(int id) { parameters[id] = true; }
        public void ResetTrigger(string name) { parameters[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { parameters[id] = false; }
        public void SetBool(string name, bool v) { parameters[StringToHash(name)] = v; }
        public void SetBool(int id, bool v) { parameters[id] = v; }
        public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Get<bool>(id); }
        public void SetFloat(string name, float v) { parameters[StringToHash(name)] = v; }
        public void SetFloat(int id, float v) { parameters[id] = v; }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public void SetInteger(string name, int v) { parameters[StringToHash(name)] = v; }
        public void SetInteger(int id, int v) { parameters[id] = v; }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }
        public void Play(string stateName) { state = StringToHash(stateName); }
        public void Play(string stateName, int layer) { Play(stateName); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(stateName); }
        public void Play(int stateNameHash) { state = stateNameHash; }
        public void Play(int stateNameHash, int layer) { state = stateNameHash; }
        public void Play(int stateNameHash, int layer, float normalizedTime) { state = stateNameHash; }
        public void CrossFade(string stateName, float t) { Play(stateName); }
        public void CrossFade(string stateName, float t, int layer) { Play(stateName); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { hash = state, time = 1 }; }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public bool IsInTransition(int layerIndex) { return false; }
        public void Update(float deltaTime) { }
        public void Rebind() { }
    }
    public class AnimationState
    {
        public string name { get; set; }
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1;
        public float length { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationClip clip { get; set; }
    }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public class Animation : Behaviour, System.Collections.IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return playing != null; } }
        public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }
        public void AddClip(AnimationClip c, string newName) { states[newName] = new AnimationState { name = newName, clip = c, length = c == null ? 0 : c.length }; }
        public void RemoveClip(string name) { states.Remove(name); }
        public int GetClipCount() { return states.Count; }
        public bool Play() { playing = clip != null ? clip.name : ""; return true; }
        public bool Play(string animation) { playing = animation; return states.ContainsKey(animation); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation, PlayMode mode) { return Play(animation); }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }
        public bool IsPlaying(string name) { return playing == name; }
        public void Rewind() { }
        public void Sample() { }
        public System.Collections.IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
    }

    public class AudioSource : Behaviour
    {
        bool playingValue;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public int timeSamples { get; set; }
        public int priority { get; set; } = 128;
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool ignoreListenerVolume { get; set; }
        /// <summary>True from Play() until Stop() (no audio is produced; the clip does not run out).</summary>
        public bool isPlaying { get { return playingValue; } }
        /// <summary>Every clip played with Play/PlayOneShot, in order (stand-in record).</summary>
        public readonly List<AudioClip> PlayedClips = new List<AudioClip>();
        public void Play() { playingValue = true; PlayedClips.Add(clip); }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void PlayScheduled(double time) { Play(); }
        public void PlayOneShot(AudioClip c) { PlayedClips.Add(c); }
        public void PlayOneShot(AudioClip c, float volumeScale) { PlayedClips.Add(c); }
        public void Stop() { playingValue = false; }
        public void Pause() { playingValue = false; }
        public void UnPause() { playingValue = true; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1;
        public static bool pause { get; set; }
    }
    public static class AudioSettings
    {
        public static double dspTime { get { return Time.realtimeSinceStartup; } }
        public static int outputSampleRate { get; set; } = 48000;
    }

    public class ParticleSystem : Component
    {
        bool playing;
        public bool isPlaying { get { return playing; } }
        public bool isStopped { get { return !playing; } }
        public bool isPaused { get { return false; } }
        public bool isEmitting { get { return playing; } }
        public float time { get; set; }
        public int particleCount { get { return 0; } }
        public void Play() { playing = true; }
        public void Play(bool withChildren) { playing = true; }
        public void Stop() { playing = false; }
        public void Stop(bool withChildren) { playing = false; }
        public void Pause() { playing = false; }
        public void Pause(bool withChildren) { playing = false; }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Emit(int count) { }
        public bool IsAlive() { return playing; }
        public bool IsAlive(bool withChildren) { return playing; }
    }

    public class MeshFilter : Component { public Mesh mesh { get; set; } public Mesh sharedMesh { get { return mesh; } set { mesh = value; } } }
    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds { get; set; }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
        public void MarkDynamic() { }
        public void SetVertices(List<Vector3> v) { vertices = v.ToArray(); }
        public void SetTriangles(int[] t, int submesh) { triangles = t; }
        public void SetUVs(int channel, List<Vector2> u) { uv = u.ToArray(); }
        public void SetColors(List<Color32> c) { colors32 = c.ToArray(); }
    }

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public int fontSize { get { return 16; } }
        public bool dynamic { get { return true; } }
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname); }
        public static string[] GetOSInstalledFontNames() { return new string[0]; }
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool HasCharacter(char c) { return true; }
    }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public static class Handheld
    {
        /// <summary>Number of Vibrate() calls (stand-in record).</summary>
        public static int VibrateCount { get; private set; }
        public static void Vibrate() { VibrateCount++; }
        public static bool PlayFullScreenMovie(string path) { return true; }
        public static void StartActivityIndicator() { }
        public static void StopActivityIndicator() { }
    }
    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static int pixelLightCount { get; set; } = 4;
        public static int masterTextureLimit { get; set; }
        public static int GetQualityLevel() { return 0; }
        public static void SetQualityLevel(int index) { }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
        public static string[] names { get { return new[] { "Default" }; } }
    }
    public static class GL { public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { } public static void Flush() { } }
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
    }
    public static class Cursor { public static bool visible { get; set; } = true; public static CursorLockMode lockState { get; set; } }
    public enum CursorLockMode { None = 0, Locked = 1, Confined = 2 }
    public static class ScreenCapture
    {
        public static void CaptureScreenshot(string filename) { System.IO.File.WriteAllBytes(System.IO.Path.IsPathRooted(filename) ? filename : System.IO.Path.Combine(Application.persistentDataPath, filename), ImageSize.BlankPng(Math.Max(1, Screen.width), Math.Max(1, Screen.height))); }
        public static Texture2D CaptureScreenshotAsTexture() { return new Texture2D(Screen.width, Screen.height); }
    }
}
