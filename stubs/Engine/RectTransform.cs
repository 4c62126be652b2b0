// Stand-in for the Unity engine's RectTransform (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
    }
}
