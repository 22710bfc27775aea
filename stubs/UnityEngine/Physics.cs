// Stand-in for Unity's 2D/3D physics: Physics2D/Physics settings as plain static properties with Unity's defaults, and Rigidbody/Collider components as plain holders (no simulation; queries find nothing).
using System;

namespace UnityEngine
{
    public static class Physics2D
    {
        public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
        public static int velocityIterations { get; set; } = 8;
        public static int positionIterations { get; set; } = 3;
        public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool queriesStartInColliders { get; set; } = true;
        public static bool changeStopsCallbacks { get; set; }
        public static bool callbacksOnDisable { get; set; } = true;
        public static bool autoSimulation { get; set; } = true;
        public static bool autoSyncTransforms { get; set; } = true;
        public static float velocityThreshold { get; set; } = 1f;
        public static float maxLinearCorrection { get; set; } = 0.2f;
        public static float maxAngularCorrection { get; set; } = 8f;
        public static float maxTranslationSpeed { get; set; } = 100f;
        public static float maxRotationSpeed { get; set; } = 360f;
        public static float defaultContactOffset { get; set; } = 0.01f;
        public static float baumgarteScale { get; set; } = 0.2f;
        public static float baumgarteTOIScale { get; set; } = 0.75f;
        public static float timeToSleep { get; set; } = 0.5f;
        public static float linearSleepTolerance { get; set; } = 0.01f;
        public static float angularSleepTolerance { get; set; } = 2f;
        public static bool alwaysShowColliders { get; set; }
        public static bool showColliderSleep { get; set; } = true;
        public static bool showColliderContacts { get; set; }
        public static bool showColliderAABB { get; set; }
        public static float contactArrowScale { get; set; } = 0.2f;
        public static Color colliderAwakeColor { get; set; } = new Color(0.5686275f, 0.95686275f, 0.54509807f, 0.7529412f);
        public static Color colliderAsleepColor { get; set; } = new Color(0.5686275f, 0.95686275f, 0.54509807f, 0.36078432f);
        public static Color colliderContactColor { get; set; } = new Color(0.7058824f, 0.6f, 0.6f, 0.6862745f);
        public static Color colliderAABBColor { get; set; } = new Color(1f, 1f, 0f, 0.2509804f);
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return default(RaycastHit2D); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return default(RaycastHit2D); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) { return default(RaycastHit2D); }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return new RaycastHit2D[0]; }
        public static Collider2D OverlapPoint(Vector2 point) { return null; }
        public static Collider2D OverlapPoint(Vector2 point, int layerMask) { return null; }
        public static Collider2D[] OverlapPointAll(Vector2 point) { return new Collider2D[0]; }
        public static Collider2D OverlapCircle(Vector2 point, float radius) { return null; }
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) { return new Collider2D[0]; }
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { }
        public static void IgnoreCollision(Collider2D a, Collider2D b, bool ignore = true) { }
        public static bool Simulate(float step) { return true; }
        public static void SyncTransforms() { }
    }
    public struct RaycastHit2D
    {
        public Vector2 point, normal, centroid;
        public float distance, fraction;
        public Collider2D collider { get; set; }
        public Rigidbody2D rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }
    public enum ForceMode2D { Force = 0, Impulse = 1 }
    public enum CollisionDetectionMode2D { Discrete = 0, Continuous = 1 }
    public enum RigidbodySleepMode2D { NeverSleep = 0, StartAwake = 1, StartAsleep = 2 }
    public enum RigidbodyInterpolation2D { None = 0, Interpolate = 1, Extrapolate = 2 }
    [Flags] public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }

    public sealed class Rigidbody2D : Component
    {
        bool awake = true;
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float mass { get; set; } = 1;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public float gravityScale { get; set; } = 1;
        public bool isKinematic { get { return bodyType == RigidbodyType2D.Kinematic; } set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; } }
        public RigidbodyType2D bodyType { get; set; }
        public bool simulated { get; set; } = true;
        public bool freezeRotation { get; set; }
        public bool useFullKinematicContacts { get; set; }
        public RigidbodyConstraints2D constraints { get; set; }
        public CollisionDetectionMode2D collisionDetectionMode { get; set; }
        public RigidbodySleepMode2D sleepMode { get; set; } = RigidbodySleepMode2D.StartAwake;
        public RigidbodyInterpolation2D interpolation { get; set; }
        public Vector2 position { get { return transform.position; } set { transform.position = value; } }
        public float rotation { get { return transform.eulerAngles.z; } set { transform.eulerAngles = new Vector3(0, 0, value); } }
        public Vector2 centerOfMass { get; set; }
        public void MovePosition(Vector2 p) { position = p; }
        public void MoveRotation(float angle) { rotation = angle; }
        public void AddForce(Vector2 force) { }
        public void AddForce(Vector2 force, ForceMode2D mode) { if (mode == ForceMode2D.Impulse && mass > 0) velocity += force / mass; }
        public void AddTorque(float torque) { }
        public void AddTorque(float torque, ForceMode2D mode) { }
        public bool IsAwake() { return awake; }
        public bool IsSleeping() { return !awake; }
        public void Sleep() { awake = false; }
        public void WakeUp() { awake = true; }
    }

    public class PhysicsMaterial2D : Object { public float bounciness { get; set; } public float friction { get; set; } = 0.4f; }
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public bool usedByEffector { get; set; }
        public Vector2 offset { get; set; }
        public float density { get; set; } = 1;
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public bool OverlapPoint(Vector2 point) { return false; }
        public bool IsTouching(Collider2D collider) { return false; }
    }
    public class BoxCollider2D : Collider2D { public Vector2 size { get; set; } = Vector2.one; public float edgeRadius { get; set; } public bool autoTiling { get; set; } }
    public class CircleCollider2D : Collider2D { public float radius { get; set; } = 0.5f; }
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = new Vector2[0];
        public int pathCount { get; set; } = 1;
        public Vector2[] GetPath(int index) { return points; }
        public void SetPath(int index, Vector2[] p) { points = p; }
    }
    public class EdgeCollider2D : Collider2D { public Vector2[] points { get; set; } = new Vector2[0]; public float edgeRadius { get; set; } }
    public class CapsuleCollider2D : Collider2D { public Vector2 size { get; set; } = Vector2.one; }
    public class Collision2D
    {
        public Collider2D collider { get; set; }
        public Collider2D otherCollider { get; set; }
        public Rigidbody2D rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
        public Vector2 relativeVelocity { get; set; }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction) { return false; }
        public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
    }
    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }
    public class Collider : Component { public bool enabled { get; set; } = true; public bool isTrigger { get; set; } }
    public class BoxCollider : Collider { public Vector3 size { get; set; } = Vector3.one; public Vector3 center { get; set; } }
    public class Rigidbody : Component { public Vector3 velocity { get; set; } public bool isKinematic { get; set; } public bool useGravity { get; set; } = true; public float mass { get; set; } = 1; }

    public struct LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        int m_Mask;
        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }
        public static string LayerToName(int layer) { return layer >= 0 && layer < names.Length ? names[layer] : ""; }
        public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }
}
