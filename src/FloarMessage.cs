/*
 * Shows "Floar n", where n is TitleLoad.Stage plus 1, and fades it out over two seconds: alpha is
 * the remaining time over 2, so 1.5 s in it is 0.25, and the object is destroyed at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloarMessage : MonoBehaviour
{
    private float fadetime=2;
    private int floar;
    float time;
    Text text;
    void Awake()
    {
       floar = GameObject.Find("Title").GetComponent<TitleLoad>().Stage + 1;
       text = GetComponent<Text>();
       time=0;
    }
    void Start()
    {
        time = fadetime;
        text.text = "Floar " + floar.ToString();
    }

    void Update()
    {
        time -= Time.deltaTime;
        float a = time / fadetime;
        Color c = text.color;
        c.a = a;
        text.color = c;
        if(time<=0)
        {
            Destroy(gameObject);
        }
    }
}
