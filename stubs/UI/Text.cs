// Stand-in for the Unity engine's Text (UnityEngine.UI), written for this project's scripts; not Unity's code.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public FontStyle fontStyle;
    }
}
