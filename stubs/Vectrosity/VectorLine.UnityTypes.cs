// Stand-in for Vectrosity (vector line drawing asset): the VectorLine members that use the UnityEngine types Canvas,
// UI.Mask, Mesh, Matrix4x4 and PhysicsMaterial2D.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public partial class VectorLine
    {
        partial void InitMatrix() { matrix = Matrix4x4.identity; }
        public Matrix4x4 matrix { get; set; }
        public PhysicsMaterial2D physicsMaterial { get; set; }
        public static Canvas canvas { get; private set; }

        public static GameObject SetupVectorCanvas()
        {
            if (canvas == null)
            {
                var go = new GameObject("VectorCanvas");
                canvas = go.AddComponent<Canvas>();
            }
            return canvas.gameObject;
        }
        /// <summary>
        /// The camera argument is ignored here, so it only creates the canvas; Vectrosity also
        /// makes the canvas render through that camera.
        /// </summary>
        public static void SetCanvasCamera(Camera cam) { SetupVectorCanvas(); }
        public void SetCanvas(Canvas c) { SetCanvas(c, true); }
        /// <summary>
        /// Empty in this stub, so the line never moves to the canvas; Vectrosity parents the line
        /// to it.
        /// </summary>
        public void SetCanvas(Canvas c, bool worldPositionStays) { }
        public void SetCanvas(GameObject canvasObject) { SetCanvas(canvasObject, true); }
        public void SetCanvas(GameObject canvasObject, bool worldPositionStays)
        {
            var c = canvasObject == null ? null : canvasObject.GetComponent<Canvas>();
            if (c == null) { Debug.LogError("VectorLine.SetCanvas: the object has no Canvas component"); return; }
            SetCanvas(c, worldPositionStays);
        }
        public void SetMask(UnityEngine.UI.Mask m) { SetMask(m, true); }
        /// <summary>
        /// Empty in this stub; Vectrosity puts the line under the mask.
        /// </summary>
        public void SetMask(UnityEngine.UI.Mask m, bool worldPositionStays) { }
        public void SetMask(GameObject maskObject) { SetMask(maskObject, true); }
        public void SetMask(GameObject maskObject, bool worldPositionStays)
        {
            var m = maskObject == null ? null : maskObject.GetComponent<UnityEngine.UI.Mask>();
            if (m == null) { Debug.LogError("VectorLine.SetMask: the object has no Mask component"); return; }
            SetMask(m, worldPositionStays);
        }

        public void MakeWireframe(Mesh mesh)
        {
            if (mesh == null) { Debug.LogError("VectorLine.MakeWireframe: no mesh"); return; }
            var v = mesh.vertices; var tris = mesh.triangles; var seen = new HashSet<long>(); var pts = new List<Vector3>();
            for (int t = 0; t + 2 < tris.Length; t += 3)
                for (int e = 0; e < 3; e++)
                {
                    int a = tris[t + e], b = tris[t + (e + 1) % 3];
                    long key = Math.Min(a, b) * 1000000L + Math.Max(a, b);
                    if (seen.Add(key)) { pts.Add(v[a]); pts.Add(v[b]); }
                }
            Resize(pts.Count); WriteRaw(pts, 0);
        }
    }
}
