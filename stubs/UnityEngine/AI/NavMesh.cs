// Stand-in for the Unity engine's navigation (UnityEngine.AI): the NavMesh is one flat walkable plane at the
// height a scene sets, paths on it are straight lines, and an agent walks them in EngineLoop.Frame.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus
    {
        PathComplete,
        PathInvalid
    }

    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public class NavMeshPath
    {
        public NavMeshPathStatus status = NavMeshPathStatus.PathInvalid;
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        // The height of the walkable plane; a scene sets it.
        public static float height;

        // A point samples onto the plane when it lies within maxDistance of it.
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(sourcePosition.x, height, sourcePosition.z) };
            return System.Math.Abs(sourcePosition.y - height) <= maxDistance;
        }

        // A path between two points on the plane is complete.
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            var onPlane = System.Math.Abs(sourcePosition.y - height) < 0.01f && System.Math.Abs(targetPosition.y - height) < 0.01f;
            path.status = onPlane ? NavMeshPathStatus.PathComplete : NavMeshPathStatus.PathInvalid;
            return onPlane;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        private bool _hasPath;
        private Vector3 _destination;

        public bool isStopped;
        public float speed = 3.5f;
        public float angularSpeed = 120f;
        public Vector3 velocity { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            _destination = target;
            _hasPath = true;
            return true;
        }

        public void ResetPath()
        {
            _hasPath = false;
        }

        // One frame of travel: toward the destination at speed, facing the way it goes, stopping on arrival.
        internal void Move(float deltaTime)
        {
            velocity = Vector3.zero;
            if(!enabled || !_hasPath || isStopped)
                return;

            var toDestination = _destination - transform.position;
            var step = speed * deltaTime;
            if(toDestination.magnitude <= step)
            {
                transform.position = _destination;
                _hasPath = false;
                return;
            }

            velocity = toDestination.normalized * speed;
            transform.position = transform.position + velocity * deltaTime;
            var angles = transform.eulerAngles;
            angles.y = (float)(System.Math.Atan2(velocity.x, velocity.z) * 180.0 / System.Math.PI);
            transform.eulerAngles = angles;
        }
    }
}
