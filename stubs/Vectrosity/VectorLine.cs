// Stand-in for Vectrosity (vector line drawing asset): VectorLine keeps its points (List<Vector2> or List<Vector3>
// as constructed), per-segment colours and widths and its settings; Make* fill the points with real geometry,
// GetLength/GetPoint measure along the line, Draw/Draw3D build a plain quad mesh and Draw counts its calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public partial class VectorLine
    {
        // ---- construction / points ----
        List<Vector2> m_points2;
        List<Vector3> m_points3;
        readonly bool m_is2D;
        readonly List<Color32> m_colors = new List<Color32>();
        readonly List<float> m_widths = new List<float>();
        Color32 m_color = new Color32(255, 255, 255, 255);
        float m_lineWidth = 1f;
        int m_drawEnd = -1;
        string m_endCap;
        List<float> m_distances;

        public VectorLine(string name, List<Vector2> points, float width) : this(name, points, null, width, LineType.Discrete, Joins.None) { }
        public VectorLine(string name, List<Vector3> points, float width) : this(name, points, null, width, LineType.Discrete, Joins.None) { }
        public VectorLine(string name, List<Vector2> points, float width, LineType lineType) : this(name, points, null, width, lineType, Joins.None) { }
        public VectorLine(string name, List<Vector3> points, float width, LineType lineType) : this(name, points, null, width, lineType, Joins.None) { }
        public VectorLine(string name, List<Vector2> points, Texture texture, float width) : this(name, points, texture, width, LineType.Discrete, Joins.None) { }
        public VectorLine(string name, List<Vector3> points, Texture texture, float width) : this(name, points, texture, width, LineType.Discrete, Joins.None) { }
        public VectorLine(string name, List<Vector2> points, Texture texture, float width, LineType lineType) : this(name, points, texture, width, lineType, Joins.None) { }
        public VectorLine(string name, List<Vector3> points, Texture texture, float width, LineType lineType) : this(name, points, texture, width, lineType, Joins.None) { }
        public VectorLine(string name, List<Vector2> points, float width, LineType lineType, Joins joins) : this(name, points, null, width, lineType, joins) { }
        public VectorLine(string name, List<Vector3> points, float width, LineType lineType, Joins joins) : this(name, points, null, width, lineType, joins) { }
        public VectorLine(string name, List<Vector2> points, Texture texture, float width, LineType lineType, Joins joins)
        { m_is2D = true; m_points2 = points ?? new List<Vector2>(); Init(name, texture, width, lineType, joins); }
        public VectorLine(string name, List<Vector3> points, Texture texture, float width, LineType lineType, Joins joins)
        { m_is2D = false; m_points3 = points ?? new List<Vector3>(); Init(name, texture, width, lineType, joins); }

        void Init(string name, Texture texture, float width, LineType lineType, Joins joins)
        { this.name = name; this.texture = texture; m_lineWidth = width; this.lineType = lineType; this.joins = joins; active = true; textureScale = 1f; InitMatrix(); }
        partial void InitMatrix();

        public static string Version() { return "Vectrosity version 5.6 (stand-in)"; }

        public bool is2D { get { return m_is2D; } }
        public List<Vector2> points2 { get { return m_is2D ? m_points2 : null; } set { if (m_is2D) { m_points2 = value ?? new List<Vector2>(); m_drawEnd = -1; } } }
        public List<Vector3> points3 { get { return m_is2D ? null : m_points3; } set { if (!m_is2D) { m_points3 = value ?? new List<Vector3>(); m_drawEnd = -1; } } }
        public int pointCount { get { return m_is2D ? m_points2.Count : m_points3.Count; } }
        Vector3 P(int i) { return m_is2D ? (Vector3)m_points2[i] : m_points3[i]; }
        void SetP(int i, Vector3 v) { if (m_is2D) m_points2[i] = v; else m_points3[i] = v; }

        public void Resize(int newCount)
        {
            if (newCount < 0) newCount = 0;
            if (m_is2D) { while (m_points2.Count < newCount) m_points2.Add(Vector2.zero); if (m_points2.Count > newCount) m_points2.RemoveRange(newCount, m_points2.Count - newCount); }
            else { while (m_points3.Count < newCount) m_points3.Add(Vector3.zero); if (m_points3.Count > newCount) m_points3.RemoveRange(newCount, m_points3.Count - newCount); }
            m_drawEnd = -1;
        }

        // ---- plain settings ----
        public string name { get; set; }
        public Material material { get; set; }
        public Texture texture { get; set; }
        public int layer { get; set; }
        public bool active { get; set; }
        public LineType lineType { get; set; }
        public Joins joins { get; set; }
        public float maxWeldDistance { get; set; }
        public float capLength { get; set; }
        public bool smoothWidth { get; set; }
        public bool smoothColor { get; set; }
        public int drawStart { get; set; }
        public int drawEnd { get { return m_drawEnd < 0 ? Math.Max(0, pointCount - 1) : m_drawEnd; } set { m_drawEnd = value; } }
        public int endPointsUpdate { get; set; }
        public bool continuousTexture { get; set; }
        public Transform drawTransform { get; set; }
        public bool useViewportCoords { get; set; }
        public float textureScale { get; set; }
        public float textureOffset { get; set; }
        public int drawDepth { get; set; }
        public bool collider { get; set; }
        public bool trigger { get; set; }
        public bool alignOddWidthToPixels { get; set; }
        public bool isAutoDrawing { get; private set; }
        public bool isDestroyed { get; private set; }
        /// <summary>Text last laid out by MakeText.</summary>
        public string text { get; private set; }

        // ---- segments, colours, widths ----
        public int GetSegmentNumber()
        {
            int n = pointCount;
            return lineType == LineType.Points ? n : lineType == LineType.Discrete ? n / 2 : Math.Max(0, n - 1);
        }

        void SyncSegments()
        {
            int n = GetSegmentNumber();
            while (m_colors.Count < n) m_colors.Add(m_color);
            while (m_widths.Count < n) m_widths.Add(m_lineWidth);
            if (m_colors.Count > n) m_colors.RemoveRange(n, m_colors.Count - n);
            if (m_widths.Count > n) m_widths.RemoveRange(n, m_widths.Count - n);
        }

        public Color32 color { get { return m_color; } set { m_color = value; SetColor(value); } }
        public float lineWidth { get { return m_lineWidth; } set { m_lineWidth = value; SetWidth(value); } }

        public void SetColor(Color32 c) { SyncSegments(); SetColor(c, 0, m_colors.Count - 1); }
        public void SetColor(Color32 c, int index) { SetColor(c, index, index); }
        public void SetColor(Color32 c, int startIndex, int endIndex)
        {
            SyncSegments();
            for (int i = Math.Max(0, startIndex); i <= endIndex && i < m_colors.Count; i++) m_colors[i] = c;
        }
        public void SetColors(List<Color32> lineColors)
        {
            SyncSegments();
            if (lineColors == null) return;
            for (int i = 0; i < lineColors.Count && i < m_colors.Count; i++) m_colors[i] = lineColors[i];
        }
        public Color32 GetColor(int index)
        {
            SyncSegments();
            return index >= 0 && index < m_colors.Count ? m_colors[index] : m_color;
        }

        public void SetWidth(float width) { SyncSegments(); SetWidth(width, 0, m_widths.Count - 1); }
        public void SetWidth(float width, int index) { SetWidth(width, index, index); }
        public void SetWidth(float width, int startIndex, int endIndex)
        {
            SyncSegments();
            for (int i = Math.Max(0, startIndex); i <= endIndex && i < m_widths.Count; i++) m_widths[i] = width;
        }
        public void SetWidths(List<float> lineWidths)
        {
            SyncSegments();
            if (lineWidths == null) return;
            for (int i = 0; i < lineWidths.Count && i < m_widths.Count; i++) m_widths[i] = lineWidths[i];
        }
        public void SetWidths(List<int> lineWidths)
        {
            if (lineWidths == null) return;
            SetWidths(lineWidths.ConvertAll(w => (float)w));
        }
        public float GetWidth(int index)
        {
            SyncSegments();
            return index >= 0 && index < m_widths.Count ? m_widths[index] : m_lineWidth;
        }

        // ---- end caps ----
        public class EndCapInfo
        {
            public EndCap capType; public float offsetFront, offsetBack, scaleFront = 1f, scaleBack = 1f; public Texture2D[] textures;
        }
        /// <summary>End caps registered by SetEndCap, by name.</summary>
        public static readonly Dictionary<string, EndCapInfo> endCaps = new Dictionary<string, EndCapInfo>();

        public static void SetEndCap(string name, EndCap capType, params Texture2D[] textures) { SetEndCap(name, capType, 0f, 0f, 1f, 1f, textures); }
        public static void SetEndCap(string name, EndCap capType, float offset, params Texture2D[] textures) { SetEndCap(name, capType, offset, offset, 1f, 1f, textures); }
        public static void SetEndCap(string name, EndCap capType, float offset, float scale, params Texture2D[] textures) { SetEndCap(name, capType, offset, offset, scale, scale, textures); }
        public static void SetEndCap(string name, EndCap capType, float offsetFront, float offsetBack, float scaleFront, float scaleBack, params Texture2D[] textures)
        {
            if (string.IsNullOrEmpty(name)) { Debug.LogError("VectorLine.SetEndCap: must supply a name"); return; }
            endCaps[name] = new EndCapInfo { capType = capType, offsetFront = offsetFront, offsetBack = offsetBack, scaleFront = scaleFront, scaleBack = scaleBack, textures = textures ?? new Texture2D[0] };
        }
        public static void RemoveEndCap(string name)
        {
            if (name != null && !endCaps.Remove(name)) Debug.LogError("VectorLine.RemoveEndCap: end cap \"" + name + "\" has not been set up");
        }
        public string endCap
        {
            get { return m_endCap; }
            set
            {
                if (string.IsNullOrEmpty(value)) { m_endCap = null; return; }
                if (!endCaps.ContainsKey(value)) { Debug.LogError("VectorLine: the end cap \"" + value + "\" has not been set up"); return; }
                m_endCap = value;
            }
        }
        public void SetEndCapColor(Color32 c) { SetEndCapColor(c, c); }
        /// <summary>
        /// Empty in this stub, so end cap colours are never stored or drawn, unlike Vectrosity,
        /// which tints the line's end caps.
        /// </summary>
        public void SetEndCapColor(Color32 frontColor, Color32 backColor) { }
        public void SetEndCapIndex(EndCap endCapType, int index) { }

        // ---- canvas / camera ----
        public static Camera camera3D { get; private set; }
        public static Vector3 camTransformPosition { get; private set; }
        public static bool camTransformExists { get { return camera3D != null; } }

        public static void SetCamera3D() { SetCamera3D(Camera.main); }
        public static void SetCamera3D(GameObject cameraObject) { SetCamera3D(cameraObject == null ? null : cameraObject.GetComponent<Camera>()); }
        public static void SetCamera3D(Camera cam)
        {
            if (cam == null) { Debug.LogError("VectorLine.SetCamera3D: no camera"); return; }
            camera3D = cam; UpdateCameraInfo();
        }
        public static bool CameraHasMoved() { return camera3D != null && camera3D.transform.position != camTransformPosition; }
        public static void UpdateCameraInfo() { if (camera3D != null) camTransformPosition = camera3D.transform.position; }

        RectTransform m_rectTransform;
        public RectTransform rectTransform
        {
            get
            {
                if (m_rectTransform == null && !isDestroyed)
                {
                    var go = new GameObject(name ?? "VectorLine");
                    m_rectTransform = go.AddComponent<RectTransform>();
                }
                return m_rectTransform;
            }
        }

        // ---- drawing ----
        /// <summary>How many times Draw ran.</summary>
        public int drawCount { get; private set; }
        public Vector3[] lineVertices { get; private set; }
        public Vector2[] lineUVs { get; private set; }
        public Color32[] lineColors { get; private set; }
        public List<int> lineTriangles { get; private set; }

        /// <summary>
        /// Draw only fills the vertex, UV, colour and triangle arrays with one flat quad per
        /// segment, using the raw point coordinates with no camera projection, joins, end caps or
        /// texture. Vectrosity renders the line on its canvas instead. drawCount exists only in
        /// this stub.
        /// </summary>
        public void Draw() { BuildMesh(); drawCount++; }
        /// <summary>
        /// Draw3D builds the same plain quads as Draw and leaves drawCount unchanged. Vectrosity
        /// draws the line in world space.
        /// </summary>
        public void Draw3D() { BuildMesh(); }

        void SegmentEnds(int s, out int a, out int b)
        {
            if (lineType == LineType.Discrete) { a = s * 2; b = a + 1; }
            else if (lineType == LineType.Points) { a = s; b = s; }
            else { a = s; b = s + 1; }
        }

        void BuildMesh()
        {
            SyncSegments();
            var verts = new List<Vector3>(); var uvs = new List<Vector2>(); var cols = new List<Color32>(); var tris = new List<int>();
            if (active)
            {
                int segs = GetSegmentNumber(), end = drawEnd;
                for (int s = 0; s < segs; s++)
                {
                    int a, b; SegmentEnds(s, out a, out b);
                    if (a < drawStart || a > end) continue;
                    Vector3 pa = P(a), pb = P(b); float hw = m_widths[s] / 2f;
                    Vector3 dir = new Vector3(pb.x - pa.x, pb.y - pa.y, 0).normalized;
                    if (dir == Vector3.zero) { dir = Vector3.right; pa -= dir * hw; pb += dir * hw; }
                    Vector3 perp = new Vector3(-dir.y, dir.x, 0) * hw;
                    int i0 = verts.Count;
                    verts.Add(pa - perp); verts.Add(pa + perp); verts.Add(pb + perp); verts.Add(pb - perp);
                    uvs.Add(new Vector2(0, 0)); uvs.Add(new Vector2(0, 1)); uvs.Add(new Vector2(1, 1)); uvs.Add(new Vector2(1, 0));
                    for (int k = 0; k < 4; k++) cols.Add(m_colors[s]);
                    tris.Add(i0); tris.Add(i0 + 1); tris.Add(i0 + 2); tris.Add(i0 + 2); tris.Add(i0 + 3); tris.Add(i0);
                }
            }
            lineVertices = verts.ToArray(); lineUVs = uvs.ToArray(); lineColors = cols.ToArray(); lineTriangles = tris;
        }

        /// <summary>
        /// AddNormals and AddTangents are both empty in this stub, so the built arrays carry no
        /// normals or tangents, whereas Vectrosity adds them to the line mesh.
        /// </summary>
        public void AddNormals() { }
        public void AddTangents() { }
        public Vector4[] CalculateTangents(Vector3[] normals)
        {
            BuildMesh();
            var verts = lineVertices; int n = normals == null ? 0 : normals.Length;
            var result = new Vector4[n];
            for (int i = 0; i < n; i++)
            {
                int q = i / 4 * 4; Vector3 t = Vector3.right;
                if (q + 3 < verts.Length) { t = (verts[q + 3] - verts[q]).normalized; if (t == Vector3.zero) t = Vector3.right; }
                result[i] = new Vector4(t.x, t.y, t.z, 1f);
            }
            return result;
        }

        // ---- line manager (auto drawing / timed lines) ----
        static LineManager s_lineManager;
        public static LineManager lineManager
        {
            get
            {
                if (s_lineManager == null)
                {
                    var go = new GameObject("LineManager");
                    s_lineManager = go.AddComponent<LineManager>();
                }
                return s_lineManager;
            }
        }
        public static bool lineManagerEnabled = true;
        public static void LineManagerCheckDistance() { }
        public static void LineManagerDisable() { lineManagerEnabled = false; }
        public static void LineManagerEnable() { lineManagerEnabled = true; }

        public void Draw3DAuto() { Draw3DAuto(0f); }
        public void Draw3DAuto(float time)
        {
            isAutoDrawing = true; lineManager.AddLine(this, time); Draw3D();
        }
        public void StopDrawing3DAuto() { isAutoDrawing = false; if (s_lineManager != null) s_lineManager.RemoveLine(this); }

        public static VectorLine SetLine(Color color, params Vector2[] points) { return SetLine(color, 0f, points); }
        public static VectorLine SetLine(Color color, float time, params Vector2[] points)
        {
            var line = new VectorLine("Line", new List<Vector2>(points ?? new Vector2[0]), 1f, LineType.Continuous);
            line.color = color; line.Draw(); if (time > 0) lineManager.DestroyAfter(line, time);
            return line;
        }
        public static VectorLine SetLine(Color color, params Vector3[] points) { return SetLine(color, 0f, points); }
        public static VectorLine SetLine(Color color, float time, params Vector3[] points)
        {
            var line = new VectorLine("Line", new List<Vector3>(points ?? new Vector3[0]), 1f, LineType.Continuous);
            line.color = color; line.Draw(); if (time > 0) lineManager.DestroyAfter(line, time);
            return line;
        }
        public static VectorLine SetLine3D(Color color, params Vector3[] points) { return SetLine3D(color, 0f, points); }
        public static VectorLine SetLine3D(Color color, float time, params Vector3[] points)
        {
            var line = new VectorLine("Line3D", new List<Vector3>(points ?? new Vector3[0]), 1f, LineType.Continuous);
            line.color = color; line.Draw3DAuto(time);
            return line;
        }
        public static VectorLine SetRay(Color color, Vector3 origin, Vector3 direction) { return SetRay(color, 0f, origin, direction); }
        public static VectorLine SetRay(Color color, float time, Vector3 origin, Vector3 direction)
        {
            var line = new VectorLine("Ray", new List<Vector3> { origin, origin + direction }, 1f, LineType.Continuous);
            line.color = color; line.Draw(); if (time > 0) lineManager.DestroyAfter(line, time);
            return line;
        }
        public static VectorLine SetRay3D(Color color, Vector3 origin, Vector3 direction) { return SetRay3D(color, 0f, origin, direction); }
        public static VectorLine SetRay3D(Color color, float time, Vector3 origin, Vector3 direction)
        {
            var line = new VectorLine("Ray3D", new List<Vector3> { origin, origin + direction }, 1f, LineType.Continuous);
            line.color = color; line.Draw3DAuto(time);
            return line;
        }

        // ---- bytes ----
        public static List<Vector3> BytesToVector3List(byte[] lineBytes)
        {
            if (lineBytes == null || lineBytes.Length % 12 != 0) { Debug.LogError("VectorLine.BytesToVector3List: incorrect input byte length"); return null; }
            var list = new List<Vector3>(lineBytes.Length / 12);
            for (int i = 0; i < lineBytes.Length; i += 12)
                list.Add(new Vector3(BitConverter.ToSingle(lineBytes, i), BitConverter.ToSingle(lineBytes, i + 4), BitConverter.ToSingle(lineBytes, i + 8)));
            return list;
        }
        public static List<Vector2> BytesToVector2List(byte[] lineBytes)
        {
            if (lineBytes == null || lineBytes.Length % 8 != 0) { Debug.LogError("VectorLine.BytesToVector2List: incorrect input byte length"); return null; }
            var list = new List<Vector2>(lineBytes.Length / 8);
            for (int i = 0; i < lineBytes.Length; i += 8)
                list.Add(new Vector2(BitConverter.ToSingle(lineBytes, i), BitConverter.ToSingle(lineBytes, i + 4)));
            return list;
        }

        // ---- destroy ----
        public static void Destroy(ref VectorLine line) { DestroyLine(line); line = null; }
        public static void Destroy(ref VectorLine line, GameObject go) { DestroyLine(line); line = null; if (go != null) UnityEngine.Object.Destroy(go); }
        public static void Destroy(VectorLine[] lines) { if (lines == null) return; for (int i = 0; i < lines.Length; i++) { DestroyLine(lines[i]); lines[i] = null; } }
        public static void Destroy(List<VectorLine> lines) { if (lines == null) return; for (int i = 0; i < lines.Count; i++) { DestroyLine(lines[i]); lines[i] = null; } }
        static void DestroyLine(VectorLine line)
        {
            if (line == null || line.isDestroyed) return;
            line.StopDrawing3DAuto();
            if (s_lineManager != null) s_lineManager.RemoveLine(line);
            if (line.m_rectTransform != null) UnityEngine.Object.Destroy(line.m_rectTransform.gameObject);
            line.m_rectTransform = null; line.active = false; line.isDestroyed = true;
        }

        // ---- measuring ----
        public void SetDistances()
        {
            m_distances = new List<float> { 0f };
            int n = pointCount; float total = 0f;
            if (lineType == LineType.Discrete)
                for (int i = 0; i + 1 < n; i += 2) { total += (P(i + 1) - P(i)).magnitude; m_distances.Add(total); }
            else
                for (int i = 1; i < n; i++) { total += (P(i) - P(i - 1)).magnitude; m_distances.Add(total); }
        }
        public float GetLength() { SetDistances(); return m_distances[m_distances.Count - 1]; }

        Vector3 PointAt(float distance, out int index)
        {
            SetDistances(); index = 0;
            int n = pointCount; if (n == 0) return Vector3.zero;
            int segs = m_distances.Count - 1; if (segs == 0) return P(0);
            distance = Mathf.Clamp(distance, 0f, m_distances[segs]);
            int s = 0; while (s < segs - 1 && distance > m_distances[s + 1]) s++;
            int a = lineType == LineType.Discrete ? s * 2 : s;
            float len = m_distances[s + 1] - m_distances[s];
            float t = len > 0 ? (distance - m_distances[s]) / len : 0f;
            index = a;
            return Vector3.Lerp(P(a), P(a + 1), t);
        }
        public Vector2 GetPoint(float distance) { int i; return GetPoint(distance, out i); }
        public Vector2 GetPoint(float distance, out int index) { return PointAt(distance, out index); }
        public Vector2 GetPoint01(float distance) { int i; return GetPoint01(distance, out i); }
        public Vector2 GetPoint01(float distance, out int index) { return PointAt(Mathf.Clamp01(distance) * GetLength(), out index); }
        public Vector3 GetPoint3D(float distance) { int i; return GetPoint3D(distance, out i); }
        public Vector3 GetPoint3D(float distance, out int index) { return PointAt(distance, out index); }
        public Vector3 GetPoint3D01(float distance) { int i; return GetPoint3D01(distance, out i); }
        public Vector3 GetPoint3D01(float distance, out int index) { return PointAt(Mathf.Clamp01(distance) * GetLength(), out index); }

        // ---- selection (screen-space distance to each segment) ----
        public bool Selected(Vector2 p) { int i; return Selected(p, 0, 0, out i, null); }
        public bool Selected(Vector2 p, Camera cam) { int i; return Selected(p, 0, 0, out i, cam); }
        public bool Selected(Vector2 p, out int index) { return Selected(p, 0, 0, out index, null); }
        public bool Selected(Vector2 p, out int index, Camera cam) { return Selected(p, 0, 0, out index, cam); }
        public bool Selected(Vector2 p, int extraDistance, out int index) { return Selected(p, extraDistance, 0, out index, null); }
        public bool Selected(Vector2 p, int extraDistance, out int index, Camera cam) { return Selected(p, extraDistance, 0, out index, cam); }
        public bool Selected(Vector2 p, int extraDistance, int extraLength, out int index) { return Selected(p, extraDistance, extraLength, out index, null); }
        public bool Selected(Vector2 p, int extraDistance, int extraLength, out int index, Camera cam)
        {
            SyncSegments(); index = -1;
            if (!m_is2D && cam == null) cam = Camera.main;
            int segs = GetSegmentNumber();
            for (int s = 0; s < segs; s++)
            {
                int a, b; SegmentEnds(s, out a, out b);
                Vector2 pa = ToScreen(P(a), cam), pb = ToScreen(P(b), cam);
                Vector2 d = (pb - pa).normalized;
                pa -= d * extraLength; pb += d * extraLength;
                Vector2 ab = pb - pa; float t = ab.sqrMagnitude > 0 ? Mathf.Clamp01(Vector2.Dot(p - pa, ab) / ab.sqrMagnitude) : 0f;
                if ((p - (pa + ab * t)).magnitude <= m_widths[s] / 2f + extraDistance) { index = s; return true; }
            }
            return false;
        }
        Vector2 ToScreen(Vector3 v, Camera cam) { return m_is2D || cam == null ? (Vector2)v : (Vector2)cam.WorldToScreenPoint(v); }

        // ---- geometry makers ----
        int DefaultSegments(int index)
        {
            int n = pointCount - Math.Max(0, index);
            int s = lineType == LineType.Discrete ? n / 2 : n - 1;
            return s >= 1 ? s : 32;
        }

        // Writes a polyline at index: as consecutive points (Continuous/Points) or as point pairs (Discrete); grows the list as needed.
        void Write(List<Vector3> poly, int index)
        {
            if (lineType == LineType.Discrete)
            {
                var pairs = new List<Vector3>();
                for (int i = 0; i + 1 < poly.Count; i++) { pairs.Add(poly[i]); pairs.Add(poly[i + 1]); }
                poly = pairs;
            }
            WriteRaw(poly, index);
        }
        void WriteRaw(List<Vector3> pts, int index)
        {
            index = Math.Max(0, index);
            if (pointCount < index + pts.Count) Resize(index + pts.Count);
            for (int i = 0; i < pts.Count; i++) SetP(index + i, pts[i]);
        }

        public void MakeRect(Rect rect) { MakeRect(rect, 0); }
        public void MakeRect(Rect rect, int index) { MakeRect(new Vector3(rect.xMin, rect.yMin), new Vector3(rect.xMax, rect.yMax), index); }
        public void MakeRect(Vector3 topLeft, Vector3 bottomRight) { MakeRect(topLeft, bottomRight, 0); }
        public void MakeRect(Vector3 topLeft, Vector3 bottomRight, int index)
        {
            Write(new List<Vector3> { topLeft, new Vector3(bottomRight.x, topLeft.y, topLeft.z), bottomRight, new Vector3(topLeft.x, bottomRight.y, bottomRight.z), topLeft }, index);
        }

        public void MakeRoundedRect(Rect rect, float cornerRadius, int cornerSegments) { MakeRoundedRect(rect, cornerRadius, cornerSegments, 0); }
        public void MakeRoundedRect(Rect rect, float cornerRadius, int cornerSegments, int index) { MakeRoundedRect(new Vector3(rect.xMin, rect.yMin), new Vector3(rect.xMax, rect.yMax), cornerRadius, cornerSegments, index); }
        public void MakeRoundedRect(Vector3 topLeft, Vector3 bottomRight, float cornerRadius, int cornerSegments) { MakeRoundedRect(topLeft, bottomRight, cornerRadius, cornerSegments, 0); }
        public void MakeRoundedRect(Vector3 topLeft, Vector3 bottomRight, float cornerRadius, int cornerSegments, int index)
        {
            float x0 = Math.Min(topLeft.x, bottomRight.x), x1 = Math.Max(topLeft.x, bottomRight.x), y0 = Math.Min(topLeft.y, bottomRight.y), y1 = Math.Max(topLeft.y, bottomRight.y), z = topLeft.z;
            float r = cornerRadius; int cs = Math.Max(1, cornerSegments);
            var centres = new[] { new Vector3(x1 - r, y1 - r, z), new Vector3(x1 - r, y0 + r, z), new Vector3(x0 + r, y0 + r, z), new Vector3(x0 + r, y1 - r, z) };
            var poly = new List<Vector3>();
            for (int c = 0; c < 4; c++)
                for (int i = 0; i <= cs; i++)
                {
                    double a = (90.0 * c + 90.0 * i / cs) * Math.PI / 180.0; // clockwise from the top of each corner
                    poly.Add(centres[c] + new Vector3((float)Math.Sin(a) * r, (float)Math.Cos(a) * r, 0));
                }
            poly.Add(poly[0]);
            Write(poly, index);
        }

        // Point on an ellipse around origin in the plane facing upVector, angle in degrees clockwise from "up".
        static Vector3 EllipsePoint(Vector3 origin, Vector3 right, Vector3 up, float xRadius, float yRadius, double degrees)
        {
            double a = degrees * Math.PI / 180.0;
            return origin + right * (float)(Math.Sin(a) * xRadius) + up * (float)(Math.Cos(a) * yRadius);
        }
        void PlaneAxes(Vector3 upVector, out Vector3 right, out Vector3 up)
        {
            Vector3 n = upVector.normalized;
            if (m_is2D || n == Vector3.zero) { right = Vector3.right; up = Vector3.up; return; }
            right = Vector3.Cross(Vector3.up, n).normalized;
            if (right == Vector3.zero) right = Vector3.Cross(n, Vector3.forward).normalized;
            up = Vector3.Cross(n, right);
        }

        public void MakeCircle(Vector3 origin, float radius) { MakeEllipse(origin, Vector3.forward, radius, radius, DefaultSegments(0), 0f, 0); }
        public void MakeCircle(Vector3 origin, float radius, int segments) { MakeEllipse(origin, Vector3.forward, radius, radius, segments, 0f, 0); }
        public void MakeCircle(Vector3 origin, float radius, int segments, float pointRotation) { MakeEllipse(origin, Vector3.forward, radius, radius, segments, pointRotation, 0); }
        public void MakeCircle(Vector3 origin, float radius, int segments, int index) { MakeEllipse(origin, Vector3.forward, radius, radius, segments, 0f, index); }
        public void MakeCircle(Vector3 origin, float radius, int segments, float pointRotation, int index) { MakeEllipse(origin, Vector3.forward, radius, radius, segments, pointRotation, index); }
        public void MakeCircle(Vector3 origin, Vector3 upVector, float radius) { MakeEllipse(origin, upVector, radius, radius, DefaultSegments(0), 0f, 0); }
        public void MakeCircle(Vector3 origin, Vector3 upVector, float radius, int segments) { MakeEllipse(origin, upVector, radius, radius, segments, 0f, 0); }
        public void MakeCircle(Vector3 origin, Vector3 upVector, float radius, int segments, float pointRotation) { MakeEllipse(origin, upVector, radius, radius, segments, pointRotation, 0); }
        public void MakeCircle(Vector3 origin, Vector3 upVector, float radius, int segments, int index) { MakeEllipse(origin, upVector, radius, radius, segments, 0f, index); }
        public void MakeCircle(Vector3 origin, Vector3 upVector, float radius, int segments, float pointRotation, int index) { MakeEllipse(origin, upVector, radius, radius, segments, pointRotation, index); }

        public void MakeEllipse(Vector3 origin, float xRadius, float yRadius) { MakeEllipse(origin, Vector3.forward, xRadius, yRadius, DefaultSegments(0), 0f, 0); }
        public void MakeEllipse(Vector3 origin, float xRadius, float yRadius, int segments) { MakeEllipse(origin, Vector3.forward, xRadius, yRadius, segments, 0f, 0); }
        public void MakeEllipse(Vector3 origin, float xRadius, float yRadius, int segments, int index) { MakeEllipse(origin, Vector3.forward, xRadius, yRadius, segments, 0f, index); }
        public void MakeEllipse(Vector3 origin, float xRadius, float yRadius, int segments, float pointRotation) { MakeEllipse(origin, Vector3.forward, xRadius, yRadius, segments, pointRotation, 0); }
        public void MakeEllipse(Vector3 origin, Vector3 upVector, float xRadius, float yRadius) { MakeEllipse(origin, upVector, xRadius, yRadius, DefaultSegments(0), 0f, 0); }
        public void MakeEllipse(Vector3 origin, Vector3 upVector, float xRadius, float yRadius, int segments) { MakeEllipse(origin, upVector, xRadius, yRadius, segments, 0f, 0); }
        public void MakeEllipse(Vector3 origin, Vector3 upVector, float xRadius, float yRadius, int segments, int index) { MakeEllipse(origin, upVector, xRadius, yRadius, segments, 0f, index); }
        public void MakeEllipse(Vector3 origin, Vector3 upVector, float xRadius, float yRadius, int segments, float pointRotation) { MakeEllipse(origin, upVector, xRadius, yRadius, segments, pointRotation, 0); }
        public void MakeEllipse(Vector3 origin, Vector3 upVector, float xRadius, float yRadius, int segments, float pointRotation, int index)
        {
            segments = Math.Max(3, segments);
            Vector3 right, up; PlaneAxes(upVector, out right, out up);
            var poly = new List<Vector3>();
            for (int i = 0; i < segments; i++) poly.Add(EllipsePoint(origin, right, up, xRadius, yRadius, pointRotation + 360.0 * i / segments));
            if (lineType != LineType.Points) poly.Add(poly[0]);
            Write(poly, index);
        }

        public void MakeArc(Vector3 origin, float xRadius, float yRadius, float startDegrees, float endDegrees) { MakeArc(origin, Vector3.forward, xRadius, yRadius, startDegrees, endDegrees, DefaultSegments(0), 0); }
        public void MakeArc(Vector3 origin, float xRadius, float yRadius, float startDegrees, float endDegrees, int segments) { MakeArc(origin, Vector3.forward, xRadius, yRadius, startDegrees, endDegrees, segments, 0); }
        public void MakeArc(Vector3 origin, float xRadius, float yRadius, float startDegrees, float endDegrees, int segments, int index) { MakeArc(origin, Vector3.forward, xRadius, yRadius, startDegrees, endDegrees, segments, index); }
        public void MakeArc(Vector3 origin, Vector3 upVector, float xRadius, float yRadius, float startDegrees, float endDegrees) { MakeArc(origin, upVector, xRadius, yRadius, startDegrees, endDegrees, DefaultSegments(0), 0); }
        public void MakeArc(Vector3 origin, Vector3 upVector, float xRadius, float yRadius, float startDegrees, float endDegrees, int segments) { MakeArc(origin, upVector, xRadius, yRadius, startDegrees, endDegrees, segments, 0); }
        public void MakeArc(Vector3 origin, Vector3 upVector, float xRadius, float yRadius, float startDegrees, float endDegrees, int segments, int index)
        {
            segments = Math.Max(1, segments);
            if (endDegrees < startDegrees) endDegrees += 360f;
            Vector3 right, up; PlaneAxes(upVector, out right, out up);
            var poly = new List<Vector3>();
            for (int i = 0; i <= segments; i++) poly.Add(EllipsePoint(origin, right, up, xRadius, yRadius, startDegrees + (endDegrees - startDegrees) * (double)i / segments));
            Write(poly, index);
        }

        // curvePoints: anchor1, control1, anchor2, control2 (cubic Bezier from anchor1 to anchor2).
        public void MakeCurve(Vector2[] curvePoints) { MakeCurve(curvePoints, DefaultSegments(0), 0); }
        public void MakeCurve(Vector2[] curvePoints, int segments) { MakeCurve(curvePoints, segments, 0); }
        public void MakeCurve(Vector2[] curvePoints, int segments, int index)
        {
            if (curvePoints == null || curvePoints.Length != 4) { Debug.LogError("VectorLine.MakeCurve needs exactly 4 points"); return; }
            MakeCurve(curvePoints[0], curvePoints[1], curvePoints[2], curvePoints[3], segments, index);
        }
        public void MakeCurve(Vector3[] curvePoints) { MakeCurve(curvePoints, DefaultSegments(0), 0); }
        public void MakeCurve(Vector3[] curvePoints, int segments) { MakeCurve(curvePoints, segments, 0); }
        public void MakeCurve(Vector3[] curvePoints, int segments, int index)
        {
            if (curvePoints == null || curvePoints.Length != 4) { Debug.LogError("VectorLine.MakeCurve needs exactly 4 points"); return; }
            MakeCurve(curvePoints[0], curvePoints[1], curvePoints[2], curvePoints[3], segments, index);
        }
        public void MakeCurve(Vector3 anchor1, Vector3 control1, Vector3 anchor2, Vector3 control2) { MakeCurve(anchor1, control1, anchor2, control2, DefaultSegments(0), 0); }
        public void MakeCurve(Vector3 anchor1, Vector3 control1, Vector3 anchor2, Vector3 control2, int segments) { MakeCurve(anchor1, control1, anchor2, control2, segments, 0); }
        public void MakeCurve(Vector3 anchor1, Vector3 control1, Vector3 anchor2, Vector3 control2, int segments, int index)
        {
            segments = Math.Max(1, segments);
            var poly = new List<Vector3>();
            for (int i = 0; i <= segments; i++)
            {
                float t = (float)i / segments, u = 1 - t;
                poly.Add(anchor1 * (u * u * u) + control1 * (3 * u * u * t) + control2 * (3 * u * t * t) + anchor2 * (t * t * t));
            }
            Write(poly, index);
        }

        // Catmull-Rom spline through the given points.
        public void MakeSpline(Vector2[] splinePoints) { MakeSpline(splinePoints, DefaultSegments(0), 0, false); }
        public void MakeSpline(Vector2[] splinePoints, bool loop) { MakeSpline(splinePoints, DefaultSegments(0), 0, loop); }
        public void MakeSpline(Vector2[] splinePoints, int segments) { MakeSpline(splinePoints, segments, 0, false); }
        public void MakeSpline(Vector2[] splinePoints, int segments, bool loop) { MakeSpline(splinePoints, segments, 0, loop); }
        public void MakeSpline(Vector2[] splinePoints, int segments, int index) { MakeSpline(splinePoints, segments, index, false); }
        public void MakeSpline(Vector2[] splinePoints, int segments, int index, bool loop)
        { MakeSpline(splinePoints == null ? null : Array.ConvertAll(splinePoints, p => (Vector3)p), segments, index, loop); }
        public void MakeSpline(Vector3[] splinePoints) { MakeSpline(splinePoints, DefaultSegments(0), 0, false); }
        public void MakeSpline(Vector3[] splinePoints, bool loop) { MakeSpline(splinePoints, DefaultSegments(0), 0, loop); }
        public void MakeSpline(Vector3[] splinePoints, int segments) { MakeSpline(splinePoints, segments, 0, false); }
        public void MakeSpline(Vector3[] splinePoints, int segments, bool loop) { MakeSpline(splinePoints, segments, 0, loop); }
        public void MakeSpline(Vector3[] splinePoints, int segments, int index) { MakeSpline(splinePoints, segments, index, false); }
        public void MakeSpline(Vector3[] splinePoints, int segments, int index, bool loop)
        {
            if (splinePoints == null || splinePoints.Length < 2) { Debug.LogError("VectorLine.MakeSpline needs at least 2 points"); return; }
            segments = Math.Max(1, segments);
            int n = splinePoints.Length, spans = loop ? n : n - 1;
            Func<int, Vector3> cp = i => loop ? splinePoints[((i % n) + n) % n] : splinePoints[Mathf.Clamp(i, 0, n - 1)];
            var poly = new List<Vector3>();
            for (int k = 0; k <= segments; k++)
            {
                float t = (float)k / segments * spans; int i = Math.Min((int)Math.Floor(t), spans - 1); float u = t - i;
                Vector3 p0 = cp(i - 1), p1 = cp(i), p2 = cp(i + 1), p3 = cp(i + 2);
                poly.Add((p1 * 2f + (p2 - p0) * u + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * (u * u) + (p1 * 3f - p0 - p2 * 3f + p3) * (u * u * u)) * 0.5f);
            }
            Write(poly, index);
        }

        // Stand-in text: no vector font; each visible character becomes one baseline segment (a point pair) of its cell.
        public void MakeText(string text, Vector3 startPos, float size) { MakeText(text, startPos, size, 1f, 1.5f, true); }
        public void MakeText(string text, Vector3 startPos, float size, bool uppercaseOnly) { MakeText(text, startPos, size, 1f, 1.5f, uppercaseOnly); }
        public void MakeText(string text, Vector3 startPos, float size, float charSpacing, float lineSpacing) { MakeText(text, startPos, size, charSpacing, lineSpacing, true); }
        public void MakeText(string text, Vector3 startPos, float size, float charSpacing, float lineSpacing, bool uppercaseOnly)
        {
            this.text = uppercaseOnly && text != null ? text.ToUpperInvariant() : text;
            var pts = new List<Vector3>(); Vector3 pos = startPos;
            foreach (char ch in this.text ?? "")
            {
                if (ch == '\n') { pos = new Vector3(startPos.x, pos.y - size * lineSpacing, startPos.z); continue; }
                if (!char.IsWhiteSpace(ch)) { pts.Add(pos); pts.Add(pos + new Vector3(size * 0.75f, 0, 0)); }
                pos += new Vector3(size * charSpacing, 0, 0);
            }
            Resize(pts.Count); WriteRaw(pts, 0);
        }

        public void MakeCube(Vector3 position, float xSize, float ySize, float zSize) { MakeCube(position, xSize, ySize, zSize, 0); }
        public void MakeCube(Vector3 position, float xSize, float ySize, float zSize, int index)
        {
            float x = xSize / 2, y = ySize / 2, z = zSize / 2;
            Func<int, int, int, Vector3> c = (i, j, k) => position + new Vector3(i == 0 ? -x : x, j == 0 ? -y : y, k == 0 ? -z : z);
            var pts = new List<Vector3>();
            for (int a = 0; a < 2; a++) for (int b = 0; b < 2; b++)
                {
                    pts.Add(c(0, a, b)); pts.Add(c(1, a, b));
                    pts.Add(c(a, 0, b)); pts.Add(c(a, 1, b));
                    pts.Add(c(a, b, 0)); pts.Add(c(a, b, 1));
                }
            WriteRaw(pts, index);
        }

        public override string ToString() { return "VectorLine " + name; }
    }
}
