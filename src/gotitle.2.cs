using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts 2 seconds, but nothing happens when the time is reached.
/// </summary>
public class gotitle : MonoBehaviour {
    private float time;
    private readonly float outime = 2f;
    // Use this for initialization
    void Start ()
    {
        time = 0;
    }
	
	// Update is called once per frame
	void Update ()
    {
        time += Time.deltaTime;
        if (time >= outime)
        {
        }
    }
}
