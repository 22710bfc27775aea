// Stand-in for Unity's Transform/RectTransform: the parent/child hierarchy and plain position/rotation/scale values (world values composed through the parents).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public bool hasChanged { get; set; }

        public Transform parent { get { return parentValue; } set { SetParent(value, true); } }
        public Transform root { get { var t = this; while (t.parentValue != null) t = t.parentValue; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        public int GetSiblingIndex() { return parentValue == null ? 0 : parentValue.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (parentValue == null) return;
            var l = parentValue.children; l.Remove(this); l.Insert(Math.Max(0, Math.Min(index, l.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentValue) if (t == p) return true; return false; }
        public void DetachChildren() { foreach (var c in children.ToArray()) c.SetParent(null, true); }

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
        public Transform FindChild(string n) { return Find(n); }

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
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p) { var r = position + rotation * Vector3.Scale(lossyScale, p); return r; }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(rotation) * (p - position); var s = lossyScale;
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
        public Vector3 TransformVector(Vector3 v) { return rotation * Vector3.Scale(lossyScale, v); }
        public void Translate(Vector3 t) { Translate(t, Space.Self); }
        public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : TransformDirection(t); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(Vector3 euler, Space relativeTo)
        {
            var q = Quaternion.Euler(euler);
            if (relativeTo == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void LookAt(Transform target) { }
        public void LookAt(Vector3 worldPosition) { }
        public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }
    }

    public class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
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
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
            set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
            set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }
        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            var ps = ParentSize(); var sd = sizeDelta;
            if (axis == Axis.Horizontal) sd.x = size - (anchorMax.x - anchorMin.x) * ps.x; else sd.y = size - (anchorMax.y - anchorMin.y) * ps.y;
            sizeDelta = sd;
        }
        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size) { SetSizeWithCurrentAnchors(edge == Edge.Left || edge == Edge.Right ? Axis.Horizontal : Axis.Vertical, size); }
        public void GetLocalCorners(Vector3[] corners)
        {
            var r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin); corners[1] = new Vector3(r.xMin, r.yMax);
            corners[2] = new Vector3(r.xMax, r.yMax); corners[3] = new Vector3(r.xMax, r.yMin);
        }
        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
        }
        public void ForceUpdateRectTransforms() { }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
        public UnityException(string message, Exception inner) : base(message, inner) { }
    }
    public class MissingReferenceException : Exception { public MissingReferenceException(string m) : base(m) { } }
    public class MissingComponentException : Exception { public MissingComponentException(string m) : base(m) { } }
}
