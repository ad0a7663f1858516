/*
 * Shows the final status from TitleLoad on the persistent Title object as rich text.
 */
using UnityEngine;
using UnityEngine.UI;
public class showPara : MonoBehaviour
{
    private GameObject title;
    private TitleLoad titleLoad;
    private Text text;
    void Start()
    {
        title = GameObject.Find("Title");
        titleLoad = title.GetComponent<TitleLoad>();
        text = GetComponent<Text>();
        // Playtime is cut to whole seconds and shown as a TimeSpan, e.g. 3725.6 appears as
        // 01:02:05.
        text.text = "<size=30>最終ステータス</size>" + "\n<size=20>" + "\nプレイ時間 : " + new System.TimeSpan(0, 0, (int)titleLoad.Playtime)
                    + "\nMaxHp : " + titleLoad.Maxhp
                    + "\nHp : " + titleLoad.Hp
                    + "\nMaxBullet : " + titleLoad.Maxbullet
                    + "\nReloadTime : " + titleLoad.ReloadTime
                    + "\nMoney : " + titleLoad.Money + "</size>";
    }
    void Update()
    {

    }
}
