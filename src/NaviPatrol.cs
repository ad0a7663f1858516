/*
 * Walks the object back and forth along point through Navprograms, advancing when it touches a
 * trigger named like the current point; the agent runs only while Main Camera exists and BackTo_
 * is inactive.
 */
using UnityEngine;

[RequireComponent(typeof(Navprograms))]
public class NaviPatrol : MonoBehaviour
{
    public GameObject[] point;
    public int num;
    bool back;
    Navprograms nav;
    NavMeshAgent navmesha;

    void Start()
    {
        nav = GetComponent<Navprograms>();
        num = 0;
        back = false;
        navmesha = GetComponent<NavMeshAgent>();
        nav.Navi(point[num]);
    }

    void Update()
    {
        navmesha.enabled = (GameObject.Find("Main Camera") != null);
        if (navmesha.enabled)
        {
            // If BackTo_ is absent the exception is caught and the agent stays on.
            try
            {
                navmesha.enabled = !GameObject.Find("BackTo_").activeSelf;
            }
            catch (System.Exception) { }
        }
        nav.Navi(point[num]);
    }


    /// <summary>
    /// Points are matched by name. With three points targets run 0,1,2,1,0,1,2: the last point sets
    /// back, and stepping below 0 resets to 1 going forward.
    /// </summary>
    void targeter(Collider collider)
    {
        if(point[num].gameObject.name == collider.gameObject.name)
        {
            if (point.Length - 1 > num)
            {
                if(!back)num++;
                if(back)num--;
                if (num == -1) { back = false; num = 1; }
            }
            else
            {
                back = true;
                num -= 1;
            }
        }
    }

    void OnTriggerStay(Collider collider)
    {
        targeter(collider);
    }
    void OnTriggerEnter(Collider collider)
    {
        targeter(collider);
    }
}
