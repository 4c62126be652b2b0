// Stand-in for the Unity engine's FontStyle (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }
}
