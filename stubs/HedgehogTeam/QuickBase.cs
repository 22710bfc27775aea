// Stand-in for EasyTouch (HedgehogTeam touch/gesture asset): QuickBase, the base of the "quick" gesture components;
// a plain holder of its settings whose Enabled/DisabledQuickComponent toggle same-named QuickBase components.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public partial class QuickBase : MonoBehaviour
    {
        public enum DirectAction { None, Rotate, RotateLocal, Translate, TranslateLocal, Scale }
        public enum AffectedAxesAction { X, Y, Z, XY, XZ, YZ, XYZ }

        public string quickActionName;
        public bool isMultiTouch;
        public bool is2Finger;
        public bool isOnTouch;
        public bool enablePickOverUI;
        public bool resetPhysic;
        public DirectAction directAction;
        public AffectedAxesAction axesAction;
        public float sensibility = 1f;
        public bool inverseAxisValue;

        public virtual void Start() { }
        public virtual void OnEnable() { }
        public virtual void OnDisable() { }

        public void EnabledQuickComponent(string quickActionName) { Toggle(quickActionName, true); }
        public void DisabledQuickComponent(string quickActionName) { Toggle(quickActionName, false); }

        void Toggle(string actionName, bool value)
        {
            foreach (var q in GetComponents<QuickBase>())
                if (q.quickActionName == actionName) q.enabled = value;
        }

        /// <summary>Disables every QuickSwipe in the scene except those named quickActionName on this GameObject.</summary>
        public void DisabledAllSwipeExcepted(string quickActionName)
        {
            foreach (var swipe in FindObjectsOfType<QuickSwipe>())
                if (swipe.quickActionName != quickActionName || swipe.gameObject != gameObject) swipe.enabled = false;
        }
    }

    /// <summary>The swipe quick component (only what DisabledAllSwipeExcepted needs).</summary>
    public class QuickSwipe : QuickBase { }
}
