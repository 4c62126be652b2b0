// Stand-in for the Unity engine's Input, Touch and TouchPhase (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public static class Input
    {
        static Touch[] touches = new Touch[0];

        // The host feeds the touches of the coming frames.
        public static void SetTouches(params Touch[] current)
        {
            touches = current == null ? new Touch[0] : (Touch[])current.Clone();
        }

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }
}
