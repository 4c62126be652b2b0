// Stand-in for the Unity engine's SphereCollider (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;

        internal override void Shape(out Vector3 a, out Vector3 b, out float r)
        {
            a = transform.position;
            b = a;
            r = radius * MaxAbs(transform.lossyScale);
        }
    }
}
