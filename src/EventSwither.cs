/*
 * Switches between play and event views: OnEvent stores the event number, hides every notEventObj
 * and shows every EventObj, and OffEvent reverses both and sets the "Main" ImageChenge.ibe back to
 * 0.
 */
using UnityEngine;

public class EventSwither : MonoBehaviour
{
    public GameObject[] notEventObj;
    public GameObject[] EventObj;
    public int event_num;
    public void OnEvent(int Event)
    {
        event_num = Event;
        for(int i=0;i<notEventObj.Length;i++)
        {
            notEventObj[i].SetActive(false);
        }
        for (int i = 0; i < EventObj.Length; i++)
        {
            EventObj[i].SetActive(true);
        }
    }
    public void OffEvent()
    {
        GameObject.Find("Main").GetComponent<ImageChenge>().ibe = 0;
        for (int i = 0; i < notEventObj.Length; i++)
        {
            notEventObj[i].SetActive(true);
        }
        for (int i = 0; i < EventObj.Length; i++)
        {
            EventObj[i].SetActive(false);
        }
    }
}
