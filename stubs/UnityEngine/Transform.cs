// Stand-in for Unity's Transform/RectTransform: the parent/child hierarchy and plain position/rotation/scale values (world values composed through the parents).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{

    public class Transform : Component, IEnumerable
    {
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return parentValue; } set { SetParent(value, true); } }
        public Transform root { get { var t = this; while (t.parentValue != null) t = t.parentValue; return t; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentValue) if (t == p) return true; return false; }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p != null && p.IsChildOf(this)) return;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            bool wasActive = gameObject != null && gameObject.activeInHierarchy;
            if (parentValue != null) parentValue.children.Remove(this);
            parentValue = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                var ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            if (gameObject != null && gameObject.activeInHierarchy != wasActive) Engine.HierarchyActiveChanged(gameObject, !wasActive);
        }
        static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform found = null;
                foreach (var c in t.children) if (c.name == part) { found = c; break; }
                if (found == null) return null;
                t = found;
            }
            return t;
        }

        public Vector3 lossyScale
        {
            get { var s = localScale; for (var t = parentValue; t != null; t = t.parentValue) s = Vector3.Scale(s, t.localScale); return s; }
        }
        public Vector3 position
        {
            get { return parentValue == null ? localPosition : parentValue.TransformPoint(localPosition); }
            set { localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
            set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>
        /// The point is scaled by the product of all local scales and then turned by the world
        /// rotation. This differs from Unity's matrix composition when a parent with non-uniform
        /// scale has a rotated child.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(rotation) * (p - position); var s = lossyScale;
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchoredPosition
        {
            // anchoredPosition is just localPosition's x and y here. In Unity it is measured from
            // the anchor reference point, so the two differ unless the anchors sit at the parent's
            // pivot.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        Vector2 ParentSize()
        {
            var p = parentValue as RectTransform;
            return p == null ? new Vector2(Screen.width, Screen.height) : p.rect.size;
        }
        public Rect rect
        {
            get
            {
                var ps = ParentSize();
                var size = new Vector2(sizeDelta.x + (anchorMax.x - anchorMin.x) * ps.x, sizeDelta.y + (anchorMax.y - anchorMin.y) * ps.y);
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
