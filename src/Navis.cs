/*
 * Switches an enemy's NavMeshAgent and Navprograms chasing on and off. Entering its trigger, or
 * ending contact with MainChara, enables chasing toward MainChara; while the enemy touches
 * MainChara the agent is disabled and Navi is given null.
 */
using UnityEngine;

public class Navis : MonoBehaviour {
	private const string charname="MainChara";
	private const string enemy="Enemy";

	private Navprograms navprogram;
	private UnityEngine.NavMeshAgent navmesha;
	private bool navi;
	public GameObject BackTo;

	void Start()
	{
		navprogram=GetComponent<Navprograms>();
		navmesha=GetComponent<UnityEngine.NavMeshAgent>();
		navprogram.enabled=false;
		navi=false;
	}
	
	void Update () {
		// Assigning a GameObject converts it to bool, so the agent is on only while "Main Camera"
		// exists; if "BackTo_" is not found, .activeSelf throws and the catch leaves the agent on.
		navmesha.enabled = GameObject.Find("Main Camera");
		if (navmesha.enabled)
		{
			try
			{
				navmesha.enabled = !GameObject.Find("BackTo_").activeSelf;
			}
			catch (System.Exception) { }
		}

	}


	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name != "F") {
			if(collision.gameObject.name==charname)
				{
					navmesha.enabled=false;
					navprogram.Navi(null);
					navprogram.enabled=false;
				}
		}
	}
	void OnCollisionStay(Collision collision)
	{
		if (collision.gameObject.name != "F") {
			if(collision.gameObject.name==charname)
				{
					navmesha.enabled=false;
					navprogram.Navi(null);
					navprogram.enabled=false;
				}
		}
	}
	void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.name != "F") {
			if(collision.gameObject.name==charname)
				{
					navprogram.enabled=true;
					navmesha.enabled=true;
					navprogram.Navi(GameObject.Find(charname));
				}
		}
	}
	void OnTriggerEnter(Collider collider)
	{
		if(collider.gameObject.name == charname)
		{
			navprogram.enabled=true;
			navprogram.Navi(GameObject.Find(charname));
		}
	}
}
