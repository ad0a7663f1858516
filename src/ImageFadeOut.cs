using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the image's alpha from 1 to 0 over fadetime, then removes it.
/// </summary>
public class ImageFadeOut : MonoBehaviour
{
    private float time;
    private Image image;
    private float fadetime = 2;
	// Use this for initialization
	void Awake ()
    {
        image = GetComponent<Image>();
        time = fadetime;
    }
    void Start()
    {
              
    }

    // Update is called once per frame
    void Update()
    {
        time -= Time.deltaTime;
        Color c = image.color;
        c.a = time / fadetime;
        image.color = c;
        if (time <= 0)
        {
            Destroy(gameObject);
        }
    }
    


}
