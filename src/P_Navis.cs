using UnityEngine;

/// <summary>
/// Has no behaviour; only constants and an empty Start and Update are defined.
/// </summary>
public class P_Navis:MonoBehaviour
{
   
	private const string charname="MainChara";
	private const string enemy="Enemy";
	public GameObject gobj;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
