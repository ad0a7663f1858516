using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only sets the timer to fadetime; the image is never assigned or faded.
/// </summary>
public class ImageFadeOut : MonoBehaviour
{
    private float time;
    private Image image;
    private float fadetime = 2;
	// Use this for initialization
	void Awake ()
    {
        time = fadetime;
    }
    void Start()
    {
              
    }

    // Update is called once per frame
    void Update()
    {
       

    }
    


}
