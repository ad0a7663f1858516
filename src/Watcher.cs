using UnityEngine;

public class Watcher : MonoBehaviour {
	GameObject p_obj;
	// Use this for initialization
	void Start () {
		// Acts on the root object so the whole enemy is removed on death.
		p_obj=transform.root.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(GetComponent<Enemy_Info>().HP<=0)
		{
			Destroy(p_obj);
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.name == "MainChara") {
			// Patrol is stopped so the chase is not overridden.
			p_obj.GetComponent<NaviPatrol> ().enabled = false;
			p_obj.GetComponent<Navprograms> ().Navi (collider.gameObject);	
		}
	}
}
