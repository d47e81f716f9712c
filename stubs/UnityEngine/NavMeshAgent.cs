// Stand-in for the engine's NavMeshAgent, as navmesh sends it to a target: on a flat plane with no mesh,
// it walks its object straight toward the destination at speed units a second until it arrives.
namespace UnityEngine
{
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f;

        Vector3 m_Destination;
        bool m_Moving;

        public Vector3 destination
        {
            get { return m_Destination; }
            set { SetDestination(value); }
        }

        /// <summary>Every point of the plane can be reached, so this is always true.</summary>
        public bool SetDestination(Vector3 target)
        {
            m_Destination = target;
            m_Moving = true;
            return true;
        }

        void Update()
        {
            if (!m_Moving) return;
            transform.position = Vector3.MoveTowards(transform.position, m_Destination, speed * Time.deltaTime);
            if (transform.position == m_Destination) m_Moving = false;
        }
    }
}
