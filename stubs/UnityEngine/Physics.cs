// Stand-in for Unity's physics: Physics2D settings as plain static properties with Unity's defaults, Rigidbody2D/Collider components as plain holders (no simulation).
using System;

namespace UnityEngine
{
    /// <summary>
    /// These settings are only stored, so changing them drives no simulation here, unlike Unity,
    /// where they tune the 2D physics step.
    /// </summary>
    public static class Physics2D
    {
        public static int velocityIterations { get; set; } = 8;
        public static int positionIterations { get; set; } = 3;
        public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool queriesStartInColliders { get; set; } = true;
        public static bool changeStopsCallbacks { get; set; }
        public static bool callbacksOnDisable { get; set; } = true;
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
    }

    /// <summary>
    /// Rigidbody2D has no members in this stub; Unity's carries velocity, mass, body type and takes
    /// part in simulation.
    /// </summary>
    public sealed class Rigidbody2D : Component { }

    public class PhysicsMaterial2D : Object { }
    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { public Vector2 size { get; set; } = Vector2.one; }

    public class Collider : Component { }
}
