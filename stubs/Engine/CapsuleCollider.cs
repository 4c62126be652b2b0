// Stand-in for the Unity engine's CapsuleCollider (UnityEngine), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;

        // Centred on the object, along its local y axis.
        internal override void Shape(out Vector3 a, out Vector3 b, out float r)
        {
            Vector3 s = transform.lossyScale;
            r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.z));
            float half = Math.Max(0f, height * Math.Abs(s.y) * 0.5f - r);
            Vector3 axis = transform.rotation * Vector3.up;
            Vector3 c = transform.position;
            a = c - axis * half;
            b = c + axis * half;
        }
    }
}
