/*
 * Drives the sibling NavMeshAgent toward the transform last passed to Navi, re-sending its current
 * position with SetDestination every frame so a moving target is followed.
 */
using UnityEngine;

[RequireComponent(typeof(NavMeshAgent))]
public class Navprograms : MonoBehaviour
{
    private Transform target;
    private NavMeshAgent agent;
    public GameObject BackTo;

    // Use this for initialization
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    public void Navi(GameObject obj)
    {
        if (obj != null)
        {
            target = obj.transform;
        }
        else
        {
            target = null;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (target != null)
        {
            Dist();
        }
        else
        {
            // With no target the agent is switched off; NaviPatrol.Update may switch it back on.
            try
            {
                GetComponent<NavMeshAgent>().enabled = false;
            }
            catch (System.Exception){ }
        }
    }

    //〜まで
    void Dist()
    {
        Vector3 vec = target.position;
        agent.SetDestination(vec);
    }
}
