// Stand-in for Unity's other components (Canvas, CanvasGroup), Mesh and Font: plain holders of what is set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
    }
    public sealed class CanvasGroup : Behaviour
    {
        public bool interactable { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public class Mesh : Object
    {
        /// <summary>
        /// Returns the stored array itself, where Unity returns a copy.
        /// </summary>
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
    }

    public class Font : Object { }
}
