// Stand-in for the Unity engine's Physics queries (UnityEngine), written for this project's scripts; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return OverlapCapsule(position, position, radius);
        }

        // The enabled colliders on active objects whose shape comes within radius of the segment point0-point1.
        public static Collider[] OverlapCapsule(Vector3 point0, Vector3 point1, float radius)
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject go in EngineHost.LiveGameObjects(true))
            {
                foreach (Component c in go.components)
                {
                    if (c is Collider col && col.enabled && !col.destroyed)
                    {
                        Vector3 a, b;
                        float r;
                        col.Shape(out a, out b, out r);
                        if (Geometry.SegmentSegmentDistance(point0, point1, a, b) <= radius + r)
                        {
                            found.Add(col);
                        }
                    }
                }
            }
            return found.ToArray();
        }
    }
}
