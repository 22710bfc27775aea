// Stand-in for Unity's rendering components (Renderer, MeshRenderer, Camera) and MaterialPropertyBlock: plain holders of what is set; Camera does plain screen/world math.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
        readonly MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();
        public void SetPropertyBlock(MaterialPropertyBlock properties) { propertyBlock.CopyFrom(properties); }
        public string sortingLayerName { get; set; } = "Default";
    }
    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera") && c.isActiveAndEnabled); } }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
        public float fieldOfView { get; set; } = 60;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        /// <summary>
        /// Setting aspect does nothing here, so the value always comes from pixelWidth and
        /// pixelHeight; in Unity an assigned aspect overrides that ratio until ResetAspect is
        /// called.
        /// </summary>
        public float aspect { get { return pixelHeight == 0 ? 1 : (float)pixelWidth / pixelHeight; } set { } }
        float HalfHeight(float z) { return orthographic ? orthographicSize : Math.Abs(z) * (float)Math.Tan(fieldOfView * Math.PI / 360); }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float hh = HalfHeight(p.z), hw = hh * aspect;
            var local = new Vector3((p.x / Math.Max(1, pixelWidth) * 2 - 1) * hw, (p.y / Math.Max(1, pixelHeight) * 2 - 1) * hh, p.z);
            return transform.TransformPoint(local);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var l = transform.InverseTransformPoint(w);
            float hh = HalfHeight(l.z), hw = hh * aspect;
            if (hh == 0) hh = 1; if (hw == 0) hw = 1;
            return new Vector3((l.x / hw + 1) / 2 * pixelWidth, (l.y / hh + 1) / 2 * pixelHeight, l.z);
        }
    }
}

namespace UnityEngine
{
    // Per-renderer material overrides (Renderer.SetPropertyBlock): a plain holder of what is set.
    public sealed class MaterialPropertyBlock
    {
        readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
        public void Clear() { floats.Clear(); }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        internal void CopyFrom(MaterialPropertyBlock other)
        {
            floats.Clear();
            if (other != null) foreach (var kv in other.floats) floats[kv.Key] = kv.Value;
        }
    }
}
