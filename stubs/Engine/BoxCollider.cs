// Stand-in for the Unity engine's BoxCollider (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    // The box is taken as the sphere through its half extents' largest component.
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        internal override void Shape(out Vector3 a, out Vector3 b, out float r)
        {
            a = transform.position;
            b = a;
            r = MaxAbs(Vector3.Scale(size, transform.lossyScale)) * 0.5f;
        }
    }
}
