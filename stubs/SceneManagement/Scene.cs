// Stand-in for the Unity engine's Scene and LoadSceneMode (UnityEngine.SceneManagement), written for this project's scripts; not Unity's code.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single,
        Additive
    }
}
