using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Returns to the title 5 seconds after this scene starts.
/// </summary>
public class GoTitle : MonoBehaviour {
    private float time;
    private readonly float outime = 5f;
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
            // Fires every frame once the time passes, until the scene change happens.
            SceneManager.LoadScene("Title");
        }
    }
}
