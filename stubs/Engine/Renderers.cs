// Stand-in for the Unity engine's Renderer, MeshRenderer, SkinnedMeshRenderer and SpriteRenderer (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }
}
