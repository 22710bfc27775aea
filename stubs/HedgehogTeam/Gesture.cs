// Stand-in for EasyTouch (HedgehogTeam touch/gesture asset): Gesture, the data a gesture event carries; a plain
// holder a test fills (position, deltaPosition, swipeVector, pickedObject ...) and passes to the game's handlers.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public Vector2 swipeVector;
        public GameObject pickedObject;
        public Camera pickedCamera;
        public GameObject pickedUIElement;

        /// <summary>The touch position in world space, z units in front of the camera (the picked camera, else Camera.main).</summary>
        public Vector3 GetTouchToWorldPoint(float z)
        {
            var cam = pickedCamera != null ? pickedCamera : Camera.main;
            var screen = new Vector3(position.x, position.y, z);
            return cam != null ? cam.ScreenToWorldPoint(screen) : screen;
        }

        /// <summary>The touch position in world space, at the depth of position3D seen from the camera.</summary>
        public Vector3 GetTouchToWorldPoint(Vector3 position3D)
        {
            var cam = pickedCamera != null ? pickedCamera : Camera.main;
            if (cam == null) return new Vector3(position.x, position.y, position3D.z);
            return cam.ScreenToWorldPoint(new Vector3(position.x, position.y, cam.WorldToScreenPoint(position3D).z));
        }
    }
}
