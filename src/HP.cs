/*
 * Rebuilds the status line from MainChara's CharPoint every frame, for example "HP : 80 / 100
 * Bullet : 3 / 10   2F", showing "Reload" in place of the counts while bullet is 0; the floor is
 * TitleLoad.Stage plus 1, read once at Start.
 */
using UnityEngine.UI;
using UnityEngine;

public class HP : MonoBehaviour
{
    private int hitpoint;
    private int Flor;
    CharPoint charpoint;
    void Start()
    {
        hitpoint = GameObject.Find("MainChara").GetComponent<CharPoint>().postHP();
        charpoint = GameObject.Find("MainChara").GetComponent<CharPoint>();
        Flor = GameObject.Find("Title").GetComponent<TitleLoad>().Stage + 1;
    }

    void Update()
    {
        if (charpoint.bullet == 0)
        {
            GetComponent<Text>().text = "HP : " + charpoint.postHP()
            + " / " + charpoint.maxHP + "   Bullet : Reload   " + Flor + "F";
        }
        else
        {
            GetComponent<Text>().text = "HP : " + charpoint.postHP()
        + " / " + charpoint.maxHP + "   Bullet : " + charpoint.bullet + " / " + charpoint.maxbullet +
        "   " + Flor + "F";
        }
    }
}
