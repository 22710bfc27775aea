// Stand-in for Unity's MaterialPropertyBlock (per-renderer material overrides, kept by Renderer.SetPropertyBlock) and
// Matrix4x4: plain holders of what is set. (Added beside the engine stand-in for Spine/Vectrosity callers.)
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public sealed class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public bool isEmpty { get { return values.Count == 0; } }
        public void Clear() { values.Clear(); }
        public void SetFloat(string name, float value) { values[name] = value; }
        public float GetFloat(string name) { object v; return values.TryGetValue(name, out v) && v is float ? (float)v : 0f; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public Color GetColor(string name) { object v; return values.TryGetValue(name, out v) && v is Color ? (Color)v : default(Color); }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public Texture GetTexture(string name) { object v; return values.TryGetValue(name, out v) ? v as Texture : null; }
    }

    public static class RendererPropertyBlockExtensions
    {
        static readonly ConditionalWeakTable<Renderer, MaterialPropertyBlock> blocks = new ConditionalWeakTable<Renderer, MaterialPropertyBlock>();

        public static void SetPropertyBlock(this Renderer renderer, MaterialPropertyBlock properties)
        {
            var copy = new MaterialPropertyBlock();
            if (properties != null) foreach (var kv in properties.values) copy.values[kv.Key] = kv.Value;
            blocks.Remove(renderer);
            blocks.Add(renderer, copy);
        }

        public static void GetPropertyBlock(this Renderer renderer, MaterialPropertyBlock dest)
        {
            dest.Clear();
            MaterialPropertyBlock block;
            if (blocks.TryGetValue(renderer, out block)) foreach (var kv in block.values) dest.values[kv.Key] = kv.Value;
        }

        public static bool HasPropertyBlock(this Renderer renderer) { MaterialPropertyBlock b; return blocks.TryGetValue(renderer, out b) && !b.isEmpty; }
    }

    public struct Matrix4x4
    {
        public float m00, m10, m20, m30, m01, m11, m21, m31, m02, m12, m22, m32, m03, m13, m23, m33;

        public static Matrix4x4 zero { get { return new Matrix4x4(); } }
        public static Matrix4x4 identity { get { var m = new Matrix4x4(); m.m00 = m.m11 = m.m22 = m.m33 = 1f; return m; } }

        public float this[int row, int column]
        {
            get { return this[row + column * 4]; }
            set { this[row + column * 4] = value; }
        }

        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return m00; case 1: return m10; case 2: return m20; case 3: return m30;
                    case 4: return m01; case 5: return m11; case 6: return m21; case 7: return m31;
                    case 8: return m02; case 9: return m12; case 10: return m22; case 11: return m32;
                    case 12: return m03; case 13: return m13; case 14: return m23; case 15: return m33;
                    default: throw new System.IndexOutOfRangeException("Invalid matrix index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0: m00 = value; break; case 1: m10 = value; break; case 2: m20 = value; break; case 3: m30 = value; break;
                    case 4: m01 = value; break; case 5: m11 = value; break; case 6: m21 = value; break; case 7: m31 = value; break;
                    case 8: m02 = value; break; case 9: m12 = value; break; case 10: m22 = value; break; case 11: m32 = value; break;
                    case 12: m03 = value; break; case 13: m13 = value; break; case 14: m23 = value; break; case 15: m33 = value; break;
                    default: throw new System.IndexOutOfRangeException("Invalid matrix index!");
                }
            }
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            var r = new Matrix4x4();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    float s = 0;
                    for (int k = 0; k < 4; k++) s += a[i, k] * b[k, j];
                    r[i, j] = s;
                }
            return r;
        }
    }
}
