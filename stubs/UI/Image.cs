// Stand-in for the Unity engine's Image (UnityEngine.UI), written for this project's scripts; not Unity's code.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
    }
}
