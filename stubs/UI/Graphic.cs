// Stand-in for the Unity engine's Graphic (UnityEngine.UI), written for this project's scripts; not Unity's code.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;

        // The fade is only seen on screen; the colour stays as it is, as the engine leaves it.
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
        }
    }
}
