// Stand-in for the Unity engine's Collider (UnityEngine), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        // The collider's shape as a segment in world space with a radius around it.
        internal virtual void Shape(out Vector3 a, out Vector3 b, out float radius)
        {
            a = transform.position;
            b = a;
            radius = 0f;
        }

        internal static float MaxAbs(Vector3 v)
        {
            return Math.Max(Math.Abs(v.x), Math.Max(Math.Abs(v.y), Math.Abs(v.z)));
        }

        internal static bool Touch(Collider first, Collider second)
        {
            Vector3 a1, b1, a2, b2;
            float r1, r2;
            first.Shape(out a1, out b1, out r1);
            second.Shape(out a2, out b2, out r2);
            return Geometry.SegmentSegmentDistance(a1, b1, a2, b2) <= r1 + r2;
        }
    }
}
