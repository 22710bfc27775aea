// Stand-in for Unity's asset types (TextAsset, Texture/Texture2D/RenderTexture, Sprite, Material, Shader, AudioClip, AnimationCurve, Gradient, ScriptableObject): plain holders; Texture2D.LoadImage reads the PNG/JPEG size from the header.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        /// <summary>Stand-in only: a TextAsset over raw bytes (as read from a file or bundle entry).</summary>
        public TextAsset(byte[] bytes) { data = bytes ?? new byte[0]; }
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }
        public byte[] bytes { get { return data; } }
        public long dataSize { get { return data.Length; } }
        public override string ToString() { return text; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_4x4 = 48, ASTC_RGBA_4x4 = 54 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, ARGBFloat = 11, R8 = 16 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
        public Vector2 texelSize { get { return new Vector2(width == 0 ? 0 : 1f / width, height == 0 ? 0 : 1f / height); } }
        public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
    }

    public class Texture2D : Texture
    {
        Color32[] pixels;
        byte[] encoded;
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public int mipmapCount { get { return 1; } }
        public bool isReadable { get { return true; } }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height, format, mipChain, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear)
        {
            this.width = width; this.height = height; this.format = format;
        }
        public static Texture2D whiteTexture { get { return new Texture2D(4, 4) { name = "white" }; } }
        public static Texture2D blackTexture { get { return new Texture2D(4, 4) { name = "black" }; } }

        /// <summary>Reads the width/height from a PNG or JPEG header; returns false (leaving the texture as it was) for anything else.</summary>
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            int w, h;
            if (!ImageSize.TryRead(data, out w, out h)) return false;
            width = w; height = h; pixels = null; encoded = data;
            return true;
        }
        public void LoadRawTextureData(byte[] data) { }
        public byte[] GetRawTextureData() { return new byte[width * height * 4]; }
        /// <summary>The image bytes the texture was loaded from if it was a PNG, else a minimal PNG of its size (blank).</summary>
        public byte[] EncodeToPNG()
        {
            if (encoded != null && encoded.Length > 8 && encoded[0] == 0x89 && encoded[1] == 'P') return encoded;
            return ImageSize.BlankPng(Math.Max(1, width), Math.Max(1, height));
        }
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        public byte[] EncodeToJPG(int quality) { return EncodeToPNG(); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int w, int h) { width = w; height = h; pixels = null; return true; }
        public void Compress(bool highQuality) { }
        Color32[] Px() { if (pixels == null || pixels.Length != width * height) pixels = new Color32[Math.Max(0, width * height)]; return pixels; }
        public Color GetPixel(int x, int y) { var p = Px(); int i = y * width + x; return i >= 0 && i < p.Length ? (Color)p[i] : Color.clear; }
        public void SetPixel(int x, int y, Color c) { var p = Px(); int i = y * width + x; if (i >= 0 && i < p.Length) p[i] = c; }
        public Color[] GetPixels() { return Px().Select(c => (Color)c).ToArray(); }
        public void SetPixels(Color[] colors) { var p = Px(); for (int i = 0; i < p.Length && i < colors.Length; i++) p[i] = colors[i]; }
        public Color32[] GetPixels32() { return (Color32[])Px().Clone(); }
        public void SetPixels32(Color32[] colors) { var p = Px(); Array.Copy(colors, p, Math.Min(p.Length, colors.Length)); }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
    }

    /// <summary>PNG/JPEG header reading for Texture2D.LoadImage.</summary>
    internal static class ImageSize
    {
        public static bool TryRead(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null || d.Length < 24) return false;
            if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return w > 0 && h > 0;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte m = d[i + 1];
                    if (m == 0xFF) { i++; continue; }
                    if (m == 0xD8 || m == 0x01 || (m >= 0xD0 && m <= 0xD7)) { i += 2; continue; }
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if ((m >= 0xC0 && m <= 0xCF) && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        h = (d[i + 5] << 8) | d[i + 6];
                        w = (d[i + 7] << 8) | d[i + 8];
                        return w > 0 && h > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        public static byte[] BlankPng(int w, int h)
        {
            var ms = new MemoryStream();
            ms.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var ihdr = new byte[13];
            Be(ihdr, 0, w); Be(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(ms, "IHDR", ihdr);
            var raw = new MemoryStream();
            using (var z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + w * 4];
                for (int y = 0; y < h; y++) z.Write(row, 0, row.Length);
            }
            Chunk(ms, "IDAT", raw.ToArray());
            Chunk(ms, "IEND", new byte[0]);
            return ms.ToArray();
        }
        static void Be(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4]; Be(len, 0, data.Length); s.Write(len, 0, 4);
            var td = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(td, 0, td.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var b in td) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
            var c = new byte[4]; Be(c, 0, (int)~crc); s.Write(c, 0, 4);
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; }
        public int antiAliasing { get; set; } = 1;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public bool Create() { return true; }
        public void Release() { }
        public bool IsCreated() { return true; }
        public void DiscardContents() { }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0) { return new RenderTexture(width, height, depthBuffer); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public enum SpriteMeshType { FullRect = 0, Tight = 1 }
    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100;
        public Vector4 border { get; private set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, border = border, name = texture != null ? texture.name : "" };
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            lock (shaders) { Shader s; if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader { name = name }; return s; }
        }
        public static int PropertyToID(string name) { return name.GetHashCode(); }
        public static void SetGlobalFloat(string name, float value) { }
        public static void SetGlobalColor(string name, Color value) { }
        public static void SetGlobalTexture(string name, Texture value) { }
        public int renderQueue { get; set; } = 2000;
        public bool isSupported { get { return true; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source) { shader = source.shader; name = source.name; foreach (var kv in source.props) props[kv.Key] = kv.Value; renderQueue = source.renderQueue; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
        public string[] shaderKeywords { get { return keywords.ToArray(); } set { keywords.Clear(); foreach (var k in value) keywords.Add(k); } }
        T Get<T>(string n, T def) { object v; return props.TryGetValue(n, out v) && v is T ? (T)v : def; }
        public bool HasProperty(string n) { return props.ContainsKey(n); }
        public void SetColor(string n, Color v) { props[n] = v; }
        public Color GetColor(string n) { return Get(n, Color.white); }
        public void SetFloat(string n, float v) { props[n] = v; }
        public float GetFloat(string n) { return Get(n, 0f); }
        public void SetInt(string n, int v) { props[n] = v; }
        public int GetInt(string n) { return Get(n, 0); }
        public void SetVector(string n, Vector4 v) { props[n] = v; }
        public Vector4 GetVector(string n) { return Get(n, Vector4.zero); }
        public void SetTexture(string n, Texture v) { props[n] = v; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
        public void SetTextureOffset(string n, Vector2 v) { props[n + "_ST_offset"] = v; }
        public Vector2 GetTextureOffset(string n) { return Get(n + "_ST_offset", Vector2.zero); }
        public void SetTextureScale(string n, Vector2 v) { props[n + "_ST_scale"] = v; }
        public Vector2 GetTextureScale(string n) { return Get(n + "_ST_scale", Vector2.one); }
        public void EnableKeyword(string k) { keywords.Add(k); }
        public void DisableKeyword(string k) { keywords.Remove(k); }
        public bool IsKeywordEnabled(string k) { return keywords.Contains(k); }
        public void CopyPropertiesFromMaterial(Material m) { foreach (var kv in m.props) props[kv.Key] = kv.Value; }
    }

    public enum AudioClipLoadType { DecompressOnLoad = 0, CompressedInMemory = 1, Streaming = 2 }
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }
    public class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
        public AudioClipLoadType loadType { get; set; }
        public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
        public bool LoadAudioData() { return true; }
        public bool UnloadAudioData() { return true; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = frequency > 0 ? (float)lengthSamples / frequency : 0 };
        }
        public bool GetData(float[] data, int offsetSamples) { return true; }
        public bool SetData(float[] data, int offsetSamples) { return true; }
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }
    /// <summary>Evaluates linearly between keys (clamped at the ends).</summary>
    public class AnimationCurve
    {
        List<Keyframe> keyList;
        public AnimationCurve(params Keyframe[] keys) { keyList = (keys ?? new Keyframe[0]).OrderBy(k => k.time).ToList(); }
        public AnimationCurve() : this(new Keyframe[0]) { }
        public Keyframe[] keys { get { return keyList.ToArray(); } set { keyList = value.OrderBy(k => k.time).ToList(); } }
        public int length { get { return keyList.Count; } }
        public Keyframe this[int index] { get { return keyList[index]; } }
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }
        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        public int AddKey(Keyframe key) { keyList.Add(key); keyList = keyList.OrderBy(k => k.time).ToList(); return keyList.IndexOf(key); }
        public void RemoveKey(int index) { keyList.RemoveAt(index); }
        public int MoveKey(int index, Keyframe key) { keyList.RemoveAt(index); return AddKey(key); }
        public float Evaluate(float time)
        {
            if (keyList.Count == 0) return 0;
            if (time <= keyList[0].time) return keyList[0].value;
            for (int i = 1; i < keyList.Count; i++)
            {
                var a = keyList[i - 1]; var b = keyList[i];
                if (time <= b.time) return b.time == a.time ? b.value : a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
            }
            return keyList[keyList.Count - 1].value;
        }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) { return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd)); }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) { return Linear(timeStart, valueStart, timeEnd, valueEnd); }
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) { return Linear(timeStart, value, timeEnd, value); }
    }

    public struct GradientColorKey { public Color color; public float time; public GradientColorKey(Color col, float time) { color = col; this.time = time; } }
    public struct GradientAlphaKey { public float alpha, time; public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; } }
    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        public GradientAlphaKey[] alphaKeys { get; set; } = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        public void SetKeys(GradientColorKey[] c, GradientAlphaKey[] a) { colorKeys = c; alphaKeys = a; }
        public Color Evaluate(float t)
        {
            var ck = colorKeys.OrderBy(k => k.time).ToArray(); var ak = alphaKeys.OrderBy(k => k.time).ToArray();
            Color c = ck.Length == 0 ? Color.white : ck[0].color;
            for (int i = 1; i < ck.Length; i++) if (t >= ck[i - 1].time) c = t >= ck[i].time ? ck[i].color : Color.Lerp(ck[i - 1].color, ck[i].color, (t - ck[i - 1].time) / Math.Max(1e-6f, ck[i].time - ck[i - 1].time));
            float a = ak.Length == 0 ? 1 : ak[0].alpha;
            for (int i = 1; i < ak.Length; i++) if (t >= ak[i - 1].time) a = t >= ak[i].time ? ak[i].alpha : Mathf.Lerp(ak[i - 1].alpha, ak[i].alpha, (t - ak[i - 1].time) / Math.Max(1e-6f, ak[i].time - ak[i - 1].time));
            c.a = a; return c;
        }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { var o = (ScriptableObject)Activator.CreateInstance(type, true); Engine.CallAwake(o); return o; }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }

    public struct Bounds
    {
        public Vector3 center, extents;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
        public Vector3 size { get { return extents * 2; } set { extents = value * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
        public bool Contains(Vector3 p) { return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z; }
    }
}
