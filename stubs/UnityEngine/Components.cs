// Stand-in for Unity's other components (Canvas, CanvasGroup, CanvasRenderer, Animator) and Mesh, Font and the text enums: plain holders of what is set.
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
        public float alpha { get; set; } = 1;
        public bool interactable { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
    public sealed class CanvasRenderer : Component
    {
        Color color = Color.white;
        public void SetColor(Color c) { color = c; }
        public Color GetColor() { return color; }
        public void Clear() { }
    }

    public class Animator : Behaviour { }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
    }

    public class Font : Object
    {
        public Font() { }
    }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }
}
