// Stand-in for the Unity engine's CapsuleCollider (UnityEngine), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        // 0 = x, 1 = y, 2 = z.
        public int direction = 1;

        internal override void Shape(out Vector3 a, out Vector3 b, out float r)
        {
            Vector3 s = transform.lossyScale;
            float axisScale = Math.Abs(direction == 0 ? s.x : (direction == 1 ? s.y : s.z));
            float across = direction == 0 ? Math.Max(Math.Abs(s.y), Math.Abs(s.z))
                : (direction == 1 ? Math.Max(Math.Abs(s.x), Math.Abs(s.z)) : Math.Max(Math.Abs(s.x), Math.Abs(s.y)));
            r = radius * across;
            float half = Math.Max(0f, height * axisScale * 0.5f - r);
            Vector3 axis = transform.rotation * (direction == 0 ? Vector3.right : (direction == 1 ? Vector3.up : Vector3.forward));
            Vector3 c = transform.TransformPoint(center);
            a = c - axis * half;
            b = c + axis * half;
        }
    }
}
