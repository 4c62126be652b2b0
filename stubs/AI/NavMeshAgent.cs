// Stand-in for the Unity engine's NavMeshAgent (UnityEngine.AI), written for this project's scripts; not Unity's code.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public bool isStopped;
        public bool updateRotation = true;
        public bool autoBraking = true;
        [System.NonSerialized] Vector3 target;
        [System.NonSerialized] bool hasTarget;

        public Vector3 destination
        {
            get { return hasTarget ? target : transform.position; }
            set
            {
                target = value;
                hasTarget = true;
            }
        }

        public void SetDestination(Vector3 value)
        {
            destination = value;
        }

        // Straight to the destination, so the point it heads for is the destination itself.
        public Vector3 steeringTarget
        {
            get { return destination; }
        }

        // One step of walking, called by the frame loop.
        internal void Move(float deltaTime)
        {
            if (isStopped || !hasTarget)
            {
                return;
            }
            Vector3 from = transform.position;
            Vector3 offset = target - from;
            transform.position = Vector3.MoveTowards(from, target, speed * deltaTime);
            Vector3 flat = new Vector3(offset.x, 0f, offset.z);
            if (updateRotation && flat.sqrMagnitude > 1e-8f)
            {
                transform.rotation = Quaternion.LookRotation(flat);
            }
        }
    }
}
