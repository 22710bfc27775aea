// Stand-in for a few more Unity types the wraps name (Matrix4x4, CharacterController): plain holders.
using System;

namespace UnityEngine
{
    public struct Matrix4x4
    {
        public float m00, m10, m20, m30, m01, m11, m21, m31, m02, m12, m22, m32, m03, m13, m23, m33;
        public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1, m33 = 1 }; } }
    }

    /// <summary>
    /// Empty here, unlike Unity's, which has Move and isGrounded.
    /// </summary>
    public class CharacterController : Collider { }
}
