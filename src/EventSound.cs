using UnityEngine;


/// <summary>
/// No behaviour; the component only exists to be attached.
/// </summary>
public class EventSound : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

    }
}
