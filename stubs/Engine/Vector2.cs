// Stand-in for the Unity engine's Vector2 (UnityEngine), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>
    /// This stub has only fields, a constructor, equality and text, unlike Unity's Vector2, which
    /// also has arithmetic operators and static members.
    /// </summary>
    [Serializable]
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
        public override bool Equals(object other)
        {
            return other is Vector2 v && x.Equals(v.x) && y.Equals(v.y);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y);
        }

        public override string ToString()
        {
            return "(" + x.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + ", "
                + y.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
    }
}
