// Stand-in for the Unity engine's LineRenderer and Gradient (UnityEngine), written for this project's scripts; not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The positions and the gradient are only stored and nothing is drawn in this stub, whereas
    /// Unity renders the line every frame.
    /// </summary>
    public class LineRenderer : Renderer
    {
        public Gradient colorGradient = new Gradient();
        internal Vector3[] points = new Vector3[2];

        public int positionCount
        {
            get { return points.Length; }
            set { Array.Resize(ref points, value); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            points[index] = position;
        }
    }

    // The colours of a line; kept, never drawn here.
    [Serializable]
    public class Gradient
    {
        internal GradientColorKey[] colorKeys = new GradientColorKey[0];
        internal GradientAlphaKey[] alphaKeys = new GradientAlphaKey[0];

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = (GradientColorKey[])colorKeys.Clone();
            this.alphaKeys = (GradientAlphaKey[])alphaKeys.Clone();
        }
    }

    [Serializable]
    public struct GradientColorKey
    {
        internal Color color;
        internal float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        internal float alpha;
        internal float time;

        public GradientAlphaKey(float alpha, float time)
        {
            this.alpha = alpha;
            this.time = time;
        }
    }
}
