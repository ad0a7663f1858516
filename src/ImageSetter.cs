/*
 * Sets up the event-select buttons Eve0 to Eve12 at Start from progress held by the Title object's
 * TitleLoad, and forwards a pressed button's event id to the Canvas's EventSwither. Locked buttons
 * are tinted black and have onClick cleared; unlocked ones get the all-255 tint. Without noFirst
 * every button is locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageSetter : MonoBehaviour
{

    private TitleLoad titleload;

    private int[] top = new int[] { 1, 5, 9, 13, 16, 20, 24 };

    /// <summary>
    /// Requires a Title object carrying TitleLoad in the scene, since Start reads it.
    /// </summary>
    void Awake()
    {
        titleload = GameObject.Find("Title").GetComponent<TitleLoad>();
    }

    void Start()
    {
        // Each GameOver[i] for i 0 to 5 unlocks or locks the pair Eve i and Eve i+6; a false
        // GameOver[2] locks Eve2 and Eve8. The break stops at six entries even when GameOver is
        // longer.
        if (titleload.noFirst)
        {
            for (int i = 0; i < titleload.GameOver.Length; i++)
            {
                if (i == 6)
                { break; }
                if (titleload.GameOver[i] == false)
                {
                    ColorBlock mp0 = GameObject.Find("Eve" + (i + 6)).GetComponent<Button>().colors;
                    mp0.normalColor = new Color(0, 0, 0, 255);
                    mp0.highlightedColor = new Color(0, 0, 0, 255);
                    mp0.pressedColor = new Color(0, 0, 0, 255);
                    GameObject.Find("Eve" + (i + 6)).GetComponent<Button>().colors = mp0;
                    GameObject.Find("Eve" + (i + 6)).GetComponent<Button>().onClick = null;

                    ColorBlock mp = GameObject.Find("Eve" + i).GetComponent<Button>().colors;
                    mp.normalColor = new Color(0, 0, 0, 255);
                    mp.highlightedColor = new Color(0, 0, 0, 255);
                    mp.pressedColor = new Color(0, 0, 0, 255);
                    GameObject.Find("Eve" + i).GetComponent<Button>().colors = mp;
                    GameObject.Find("Eve" + i).GetComponent<Button>().onClick = null;
                }
                else
                {
                    // Unlocked buttons only get the tint; their existing onClick is kept.
                    Debug.Log("Eve" + (i + 6));
                    ColorBlock mp0 = GameObject.Find("Eve" + (i + 6)).GetComponent<Button>().colors;
                    mp0.normalColor = new Color(255, 255, 255, 255);
                    mp0.highlightedColor = new Color(255, 255, 255, 255);
                    mp0.pressedColor = new Color(255, 255, 255, 255);
                    GameObject.Find("Eve" + (i + 6)).GetComponent<Button>().colors = mp0;

                    ColorBlock mp = GameObject.Find("Eve" + i).GetComponent<Button>().colors;
                    mp.normalColor = new Color(255, 255, 255, 255);
                    mp.highlightedColor = new Color(255, 255, 255, 255);
                    mp.pressedColor = new Color(255, 255, 255, 255);
                    GameObject.Find("Eve" + i).GetComponent<Button>().colors = mp;
                }
            }

            // Eve12 follows EventSwitch[18] the other way round: it stays open while that flag is
            // false and is locked once it is true.
            if (!titleload.EventSwitch[18])
            {
                ColorBlock mp0 = GameObject.Find("Eve" + 12).GetComponent<Button>().colors;
                mp0.normalColor = new Color(255, 255, 255, 255);
                mp0.highlightedColor = new Color(255, 255, 255, 255);
                mp0.pressedColor = new Color(255, 255, 255, 255);
                GameObject.Find("Eve" + 12).GetComponent<Button>().colors = mp0;
            }
            else
            {
                ColorBlock mp0 = GameObject.Find("Eve" + 12).GetComponent<Button>().colors;
                mp0.normalColor = new Color(0, 0, 0, 255);
                mp0.highlightedColor = new Color(0, 0, 0, 255);
                mp0.pressedColor = new Color(0, 0, 0, 255);
                GameObject.Find("Eve" + 12).GetComponent<Button>().colors = mp0;
                GameObject.Find("Eve" + 12).GetComponent<Button>().onClick = null;
            }
        }
        else
        {
            // No earlier play: all thirteen buttons, Eve0 to Eve12, are locked.
            for (int i = 0; i < 13; i++)
            {
                ColorBlock mp = GameObject.Find("Eve" + i).GetComponent<Button>().colors;
                mp.normalColor = new Color(0, 0, 0, 255);
                mp.highlightedColor = new Color(0, 0, 0, 255);
                mp.pressedColor = new Color(0, 0, 0, 255);
                GameObject.Find("Eve" + i).GetComponent<Button>().colors = mp;
                GameObject.Find("Eve" + i).GetComponent<Button>().onClick = null;
            }
        }
    }

    /// <summary>
    /// Id 7000 does nothing. Otherwise event_num is stored before OnEvent runs; EventCont.OnEnable
    /// reads event_num to load the file Eve&lt;id&gt;.
    /// </summary>
    public void events(int id)
    {
        if (id != 7000)
        {
            Debug.Log(id);
            GameObject.Find("Canvas").GetComponent<EventSwither>().event_num = id;
            GameObject.Find("Canvas").GetComponent<EventSwither>().OnEvent(id);
        }
    }
}
