// Stand-in for the Unity engine's Material (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    // A blank placeholder for the game's art.
    public class Material : Object
    {
        public Color color = Color.white;
    }
}
