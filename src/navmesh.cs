using UnityEngine;

/// <summary>
/// Runs in the editor too, so Update and its print also execute outside play mode.
/// </summary>
[ExecuteInEditMode]
public class navmesh : MonoBehaviour
{
    NavMeshAgent agent;
    [Tooltip("destination")]
    [Space(2)]
    [Header("destination")]
    public Transform dest;

    [Range(0, 10)]
    public int n;



    [Multiline(5)]
    public string name;

    [HideInInspector]
    public string address;
    [TextArea(2, 5)]
    public string city;
    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // Sends the agent to dest each frame Space is held; agent is null if no NavMeshAgent is
        // attached.
        if (AIS.InputX.GetKey(KeyCode.Space))
        {

            agent.SetDestination(dest.position);

        }
        print("bdgfvdsg");
    }
}
