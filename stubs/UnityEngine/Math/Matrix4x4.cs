// Stand-in for UnityEngine.Matrix4x4 (Unity engine): a 4x4 transform matrix value (column vectors; mRC is the number
// in row R, column C). Products and the inverse are worked out by System.Numerics on the same sixteen numbers.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        public float m00, m10, m20, m30;
        public float m01, m11, m21, m31;
        public float m02, m12, m22, m32;
        public float m03, m13, m23, m33;

        System.Numerics.Matrix4x4 Numbers()
        {
            return new System.Numerics.Matrix4x4(m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33);
        }
        static Matrix4x4 From(System.Numerics.Matrix4x4 n)
        {
            return new Matrix4x4
            {
                m00 = n.M11, m01 = n.M12, m02 = n.M13, m03 = n.M14,
                m10 = n.M21, m11 = n.M22, m12 = n.M23, m13 = n.M24,
                m20 = n.M31, m21 = n.M32, m22 = n.M33, m23 = n.M34,
                m30 = n.M41, m31 = n.M42, m32 = n.M43, m33 = n.M44,
            };
        }

        /// <summary>Moves by pos after rotating by q after scaling by s.</summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 cx = q * new Vector3(s.x, 0f, 0f), cy = q * new Vector3(0f, s.y, 0f), cz = q * new Vector3(0f, 0f, s.z);
            return new Matrix4x4
            {
                m00 = cx.x, m10 = cx.y, m20 = cx.z,
                m01 = cy.x, m11 = cy.y, m21 = cy.z,
                m02 = cz.x, m12 = cz.y, m22 = cz.z,
                m03 = pos.x, m13 = pos.y, m23 = pos.z, m33 = 1f,
            };
        }

        /// <summary>The inverse; all zeros for a matrix that has none (a zero scale).</summary>
        public Matrix4x4 inverse
        {
            get { return System.Numerics.Matrix4x4.Invert(Numbers(), out System.Numerics.Matrix4x4 i) ? From(i) : new Matrix4x4(); }
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) { return From(a.Numbers() * b.Numbers()); }

        public static Vector4 operator *(Matrix4x4 m, Vector4 v)
        {
            return new Vector4(
                m.m00 * v.x + m.m01 * v.y + m.m02 * v.z + m.m03 * v.w,
                m.m10 * v.x + m.m11 * v.y + m.m12 * v.z + m.m13 * v.w,
                m.m20 * v.x + m.m21 * v.y + m.m22 * v.z + m.m23 * v.w,
                m.m30 * v.x + m.m31 * v.y + m.m32 * v.z + m.m33 * v.w);
        }
    }
}
