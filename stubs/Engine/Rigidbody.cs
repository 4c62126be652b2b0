// Stand-in for the Unity engine's Rigidbody (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    // The values set on the body are kept (a body of mass 1); nothing here moves it.
    public class Rigidbody : Component
    {
        internal Vector3 velocity;
        public bool isKinematic;
        public float drag;
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force)
        {
            AddForce(force, ForceMode.Force);
        }

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z), ForceMode.Force);
        }

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            AddForce(new Vector3(x, y, z), mode);
        }

        void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += mode == ForceMode.Impulse ? force : force * EngineHost.FixedDeltaTime;
        }
    }

    public enum ForceMode
    {
        Force = 0,
        Impulse = 1
    }

    public enum RigidbodyConstraints
    {
        None = 0
    }
}
