// Stand-in for Unity's rendering components (Renderer, SpriteRenderer, MeshRenderer, LineRenderer, Camera, Light), MaterialPropertyBlock and Bounds: plain holders of what is set; Camera does plain screen/world math.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum SpriteDrawMode { Simple = 0, Sliced = 1, Tiled = 2 }

    public class Renderer : Component
    {
        Material[] mats = new Material[0];
        public bool enabled { get; set; } = true;
        public bool isVisible { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }
        public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
        public Material[] sharedMaterials { get { return mats; } set { materials = value; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        readonly MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();
        public void SetPropertyBlock(MaterialPropertyBlock properties) { propertyBlock.CopyFrom(properties); }
        public void GetPropertyBlock(MaterialPropertyBlock dest) { dest.CopyFrom(propertyBlock); }
        public string sortingLayerName { get; set; } = "Default";
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public SpriteDrawMode drawMode { get; set; }
        public Vector2 size { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];
        public int positionCount { get { return points.Length; } set { Array.Resize(ref points, value); } }
        public float startWidth { get; set; } = 1;
        public float endWidth { get; set; } = 1;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool useWorldSpace { get; set; } = true;
        public void SetPosition(int index, Vector3 p) { points[index] = p; }
        public Vector3 GetPosition(int index) { return points[index]; }
        public void SetPositions(Vector3[] p) { points = (Vector3[])p.Clone(); }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera") && c.isActiveAndEnabled); } }
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return Object.FindObjectsOfType<Camera>().Where(c => c.isActiveAndEnabled).ToArray(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public bool allowHDR { get; set; }
        public bool allowMSAA { get; set; }
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } }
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
        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Math.Max(1, pixelWidth), p.y / Math.Max(1, pixelHeight), p.z); }
        public Vector3 ViewportToScreenPoint(Vector3 p) { return new Vector3(p.x * pixelWidth, p.y * pixelHeight, p.z); }
        public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(ViewportToScreenPoint(p)); }
        public Vector3 WorldToViewportPoint(Vector3 w) { return ScreenToViewportPoint(WorldToScreenPoint(w)); }
        public Ray ScreenPointToRay(Vector3 p) { var o = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)); return new Ray(o, orthographic ? transform.forward : (o - transform.position).normalized); }
        public void Render() { }
    }
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float d) { return origin + direction * d; }
    }
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Directional;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1;
        public float range { get; set; } = 10;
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
