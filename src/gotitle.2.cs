using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Returns to the title 2 seconds after this scene starts.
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
            SceneManager.LoadScene("Title");
        }
    }
}
