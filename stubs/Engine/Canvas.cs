// Stand-in for the Unity engine's Canvas (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }
}
