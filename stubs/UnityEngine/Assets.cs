// Stand-in for Unity's asset types (TextAsset, Texture/Texture2D, Sprite, Material, Shader, AudioClip, AnimationCurve, ScriptableObject): plain holders; Texture2D.LoadImage reads the PNG/JPEG size from the header.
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
        public override string ToString() { return text; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_4x4 = 48, ASTC_RGBA_4x4 = 54 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        byte[] encoded;
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height, format, mipChain, false) { }
        /// <summary>
        /// The mipChain and linear arguments are ignored and no pixels are stored. Unity uses them
        /// to allocate mipmaps and to choose the colour space.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear)
        {
            this.width = width; this.height = height; this.format = format;
        }

        /// <summary>Reads the width/height from a PNG or JPEG header; returns false (leaving the texture as it was) for anything else.</summary>
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }
        /// <summary>
        /// Only the width and height are read from the header, and markNonReadable is ignored.
        /// Unity decodes the pixels, may change the format, and with markNonReadable frees the
        /// CPU-side copy.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            int w, h;
            if (!ImageSize.TryRead(data, out w, out h)) return false;
            width = w; height = h; encoded = data;
            return true;
        }
        /// <summary>The image bytes the texture was loaded from if it was a PNG, else a minimal PNG of its size (blank).</summary>
        public byte[] EncodeToPNG()
        {
            // Returns the loaded PNG bytes unchanged, or else a fully transparent image of the
            // texture's size. Unity encodes the texture's current pixels instead.
            if (encoded != null && encoded.Length > 8 && encoded[0] == 0x89 && encoded[1] == 'P') return encoded;
            return ImageSize.BlankPng(Math.Max(1, width), Math.Max(1, height));
        }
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
            WriteBigEndian(ihdr, 0, w); WriteBigEndian(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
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
        static void WriteBigEndian(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4]; WriteBigEndian(len, 0, data.Length); s.Write(len, 0, 4);
            var typeAndData = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(typeAndData, 0, typeAndData.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var b in typeAndData) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
            var c = new byte[4]; WriteBigEndian(c, 0, (int)~crc); s.Write(c, 0, 4);
        }
    }

    public enum SpriteMeshType { FullRect = 0, Tight = 1 }
    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100;
        public Vector4 border { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
        /// <summary>
        /// extrude and meshType are ignored and no mesh is built. Unity uses them to generate the
        /// sprite's mesh.
        /// </summary>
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
            // Any name gives a shader, which is created and cached on first request. Unity's
            // Shader.Find returns null when no shader of that name exists.
            lock (shaders) { Shader s; if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader { name = name }; return s; }
        }
        /// <summary>
        /// Settable here, with a fixed default of 2000. Unity's Shader.renderQueue is read-only and
        /// comes from the shader itself.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader { get; set; }
        /// <summary>
        /// Starts at 2000 whatever the shader is. Unity's Material.renderQueue reports the shader's
        /// queue until it is overridden.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source) { shader = source.shader; name = source.name; foreach (var kv in source.props) props[kv.Key] = kv.Value; renderQueue = source.renderQueue; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        T Get<T>(string n, T def) { object v; return props.TryGetValue(n, out v) && v is T ? (T)v : def; }
        public void SetColor(string n, Color v) { props[n] = v; }
        public Color GetColor(string n) { return Get(n, Color.white); }
        public void SetFloat(string n, float v) { props[n] = v; }
        public float GetFloat(string n) { return Get(n, 0f); }
        public void SetInt(string n, int v) { props[n] = v; }
        public int GetInt(string n) { return Get(n, 0); }
        public void SetTexture(string n, Texture v) { props[n] = v; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Settable here and zero unless set. Unity's AudioClip.length is read-only and follows
        /// from the clip's sample data.
        /// </summary>
        public float length { get; set; }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }
    public class AnimationCurve
    {
        List<Keyframe> keyList;
        public AnimationCurve(params Keyframe[] keys) { keyList = (keys ?? new Keyframe[0]).OrderBy(k => k.time).ToList(); }
        public AnimationCurve() : this(new Keyframe[0]) { }
        public Keyframe[] keys { get { return keyList.ToArray(); } set { keyList = value.OrderBy(k => k.time).ToList(); } }
        public int length { get { return keyList.Count; } }
        public Keyframe this[int index] { get { return keyList[index]; } }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) { return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd)); }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { var o = (ScriptableObject)Activator.CreateInstance(type, true); Engine.CallAwake(o); return o; }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }

}
