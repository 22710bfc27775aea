// Stand-in for Unity's MaterialPropertyBlock (per-renderer material overrides, kept by Renderer.SetPropertyBlock): a plain
// holder of what is set. (Added beside the engine stand-in for SpineManager.)
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public sealed class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void Clear() { floats.Clear(); }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
    }

    public static class RendererPropertyBlockExtensions
    {
        static readonly ConditionalWeakTable<Renderer, MaterialPropertyBlock> blocks = new ConditionalWeakTable<Renderer, MaterialPropertyBlock>();

        public static void SetPropertyBlock(this Renderer renderer, MaterialPropertyBlock properties)
        {
            var copy = new MaterialPropertyBlock();
            if (properties != null) foreach (var kv in properties.floats) copy.floats[kv.Key] = kv.Value;
            blocks.Remove(renderer);
            blocks.Add(renderer, copy);
        }

        public static void GetPropertyBlock(this Renderer renderer, MaterialPropertyBlock dest)
        {
            dest.Clear();
            MaterialPropertyBlock block;
            if (blocks.TryGetValue(renderer, out block)) foreach (var kv in block.floats) dest.floats[kv.Key] = kv.Value;
        }
    }
}
