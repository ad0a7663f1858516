/*
 * Plays a scripted conversation: on enable it loads the data file Eve<n> for the event number held
 * by the Canvas's EventSwither, and each return-key release or left click advances one row. Talks
 * writes that row's speaker, text and image indices into named UI objects. Row 0 holds the last
 * row number; once passed, the event ends by restarting the scene, saving and loading an M_M_
 * scene, or re-enabling movement and shooting, by event number. Some sub-images follow the main
 * character's HP band computed in Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public class EventCont : MonoBehaviour
{

    //csvデータを読み込む変数
    private CsvReader csvReader;
    private KeyGetter keygetter;
    //csv格納用リスト
    private List<List<string>> csv = new List<List<string>>();

    /// <summary>
    /// Copied from EventSwither.event_num on each enable; it picks the data file and, in Update,
    /// how the event ends.
    /// </summary>
    public int eventnum;

    /// <summary>
    /// maxline is the last data row to show, read from cell [0][0]; line is the row on screen and
    /// starts at 1 because row 0 holds that count.
    /// </summary>
    private int maxline;
    private int line;

    /// <summary>
    /// Values match Unity's mouse button indexes, so MBD_LEFT casts to 0.
    /// </summary>
    enum MouseButtonDown
    {
        MBD_LEFT = 0,
        MBD_RIGHT,
        MBD_MIDDLE
    }

    private string talker;
    private string content;

    /// <summary>
    /// HP thresholds from integer division: with maxHP 10, full4 is 10/3 = 3 and middle is 10 - 3 =
    /// 7.
    /// </summary>
    public int full4;
    public int middle;

    public int test1;
    public int test2;
    public string hoge;

    /// <summary>
    /// On the first activation Unity runs Awake before OnEnable, so csvReader is already set when
    /// the file is read here.
    /// </summary>
    void OnEnable()
    {
        eventnum = GameObject.Find("Canvas").GetComponent<EventSwither>().event_num;
        csv = csvReader.ReadCSV("Eve"+eventnum);
        line = 1;
        maxline = int.Parse(csv[0][0]);
        try
        {
            Talks();
        }
        catch (System.NullReferenceException){ }
        // Running Awake again refreshes full4 and middle from the current maxHP each time the
        // event starts.
        Awake();
    }

    void Awake()
    {
        csvReader = GetComponent<CsvReader>();
        keygetter = GetComponent<KeyGetter>();
        try
        {
            full4 = GameObject.Find("MainChara").GetComponent<CharPoint>().maxHP / 3;
            middle = GameObject.Find("MainChara").GetComponent<CharPoint>().maxHP - full4;
        }
        catch (NullReferenceException e)
        {
            Debug.Log(e);
        }
    }

    void Update()
    {
        if (keygetter.postKeyUp("return")||Input.GetMouseButtonDown((int)MouseButtonDown.MBD_LEFT))
        {
            line++;
           
            if (line > maxline)
            {
                try
                {
                    GameObject.Find("Canvas").GetComponent<AudioController>().audioStop();
                }
                catch (NullReferenceException) { }
                // Ids 9000 and above restart the active scene; 8000 to 8999 end a stage; lower ids
                // resume play in the same scene.
                if (eventnum >= 9000)
                {
                    Scene scene0 = SceneManager.GetActiveScene();
                    SceneManager.LoadScene(scene0.name);
                }
                else if (eventnum >= 8000)
                {
                    Scene preScene = SceneManager.GetActiveScene();
                    if(preScene.name=="Extra") {
                        SceneManager.LoadScene(preScene.name);
                    }
                    else
                    {
                        // The stage number is the scene name minus M_F_: in M_F_3, Gameover[2]
                        // becomes true, the state is saved, and M_M_3 is loaded; the name must
                        // parse as an integer.
                        GameObject.Find("MainChara").GetComponent<CharPoint>().Gameover[int.Parse(SceneManager.GetActiveScene().name.Replace("M_F_", string.Empty)) - 1] = true;
                        save("M_M_", "M_F_", 0);
                        DontDestroyOnLoad(GameObject.Find("Title"));
                        SceneManager.LoadScene("M_M_" + int.Parse(SceneManager.GetActiveScene().name.Replace("M_F_", string.Empty)).ToString());
                    }
                }
                else
                {
                    GameObject.Find("MainChara").GetComponent<Move>().enabled = true;
                    GameObject.Find("Cube").GetComponent<Shot>().enabled = true;
                    GameObject.Find("Canvas").GetComponent<EventSwither>().OffEvent();
                }
            }
        }
        // Talks runs every frame while rows remain, so sub-images keep tracking HP between clicks;
        // after the last row it stops, so line is never read past maxline.
        if(line <= maxline)Talks();
    }

    /// <summary>
    /// Columns: 0 speaker, 1 text with &lt;br&gt; as line break, 2 to 5 image indices for
    /// Left_Main, Right_Main, EventMain and Main, 6 sub-image for a side whose main index is 5 or
    /// less. ImageChenge draws each ibe on its next Update.
    /// </summary>
    void Talks()
    {
        GameObject.Find("Talker").GetComponent<Text>().text = csv[line][0];
        GameObject.Find("Content").GetComponent<Text>().text = csv[line][1].Replace("<br>","\n");
        GameObject.Find("Left_Main").GetComponent<ImageChenge>().ibe = int.Parse(csv[line][2]);
        GameObject.Find("Right_Main").GetComponent<ImageChenge>().ibe = int.Parse(csv[line][3]);
        GameObject.Find("EventMain").GetComponent<ImageChenge>().ibe = int.Parse(csv[line][4]);
        GameObject.Find("Main").GetComponent<ImageChenge>().ibe = int.Parse(csv[line][5]);
        if (int.Parse(csv[line][2]) <= 5) {
            GameObject.Find("Left_Sub").GetComponent<ImageChenge>().ibe = int.Parse(csv[line][6]);
        }
        if (int.Parse(csv[line][3]) <= 5) {
            GameObject.Find("Right_Sub").GetComponent<ImageChenge>().ibe = int.Parse(csv[line][6]);
        }
        // A side whose main index is above 5 gets its sub-image by HP band; with maxHP 10 (full4
        // 3, middle 7), HP 10 gives 3, 7 to 9 gives 4, 3 to 6 gives 5, below 3 gives 6.
        try
        {
            if (GameObject.Find("MainChara").GetComponent<CharPoint>().maxHP == GameObject.Find("MainChara").GetComponent<CharPoint>().postHP())
            {
                if (int.Parse(csv[line][2]) > 5)
                {
                    GameObject.Find("Left_Sub").GetComponent<ImageChenge>().ibe = 3;
                }
                if (int.Parse(csv[line][3]) > 5)
                {
                    GameObject.Find("Right_Sub").GetComponent<ImageChenge>().ibe = 3;
                }
            }
            else if(middle <= GameObject.Find("MainChara").GetComponent<CharPoint>().postHP() && full4 < GameObject.Find("MainChara").GetComponent<CharPoint>().postHP())
            {
                if (int.Parse(csv[line][2]) > 5)
                {
                    GameObject.Find("Left_Sub").GetComponent<ImageChenge>().ibe = 4;
                }
                if (int.Parse(csv[line][3]) > 5)
                {
                    GameObject.Find("Right_Sub").GetComponent<ImageChenge>().ibe = 4;
                }
            }
            else if (full4 <= GameObject.Find("MainChara").GetComponent<CharPoint>().postHP())
            {
                if (int.Parse(csv[line][2]) > 5)
                {
                    GameObject.Find("Left_Sub").GetComponent<ImageChenge>().ibe = 5;
                }
                if (int.Parse(csv[line][3]) > 5)
                {
                    GameObject.Find("Right_Sub").GetComponent<ImageChenge>().ibe = 5;
                }
            }
            else
            {
                if (int.Parse(csv[line][2]) > 5)
                {
                    GameObject.Find("Left_Sub").GetComponent<ImageChenge>().ibe = 6;
                }
                if (int.Parse(csv[line][3]) > 5)
                {
                    GameObject.Find("Right_Sub").GetComponent<ImageChenge>().ibe = 6;
                }
            }
        }
        catch (NullReferenceException)
        {
            // Without MainChara or its CharPoint, such sides fall back to sub-image 3.
            if (int.Parse(csv[line][2]) > 5)
            {
                GameObject.Find("Left_Sub").GetComponent<ImageChenge>().ibe = 3;
            }
            if (int.Parse(csv[line][3]) > 5)
            {
                GameObject.Find("Right_Sub").GetComponent<ImageChenge>().ibe = 3;
            }
        }
        // Main index 12 overrides the HP band and shows sub-image 6.
        if (int.Parse(csv[line][2]) == 12)
        {
            GameObject.Find("Left_Sub").GetComponent<ImageChenge>().ibe = 6;
        }
        if (int.Parse(csv[line][3]) == 12)
        {
            GameObject.Find("Right_Sub").GetComponent<ImageChenge>().ibe = 6;
        }
    }

    /// <summary>
    /// Builds the record saved to slot 0: fields 0 to 9 hold play time, current date, stage number
    /// (scene name minus strs), next scene str + (stage + tt), HP, max HP, max bullets, reload
    /// time, speed and money; in M_F_3 with ("M_M_", "M_F_", 0), fields 2 and 3 are "3" and
    /// "M_M_3".
    /// </summary>
    private void save(string str, string strs, int tt)
    {
        string[] strmp = new string[10 + GameObject.Find("MainChara").GetComponent<EventCatcher>().eventswith.Length + GameObject.Find("MainChara").GetComponent<CharPoint>().Gameover.Length + GameObject.Find("MainChara").GetComponent<CharPoint>().Item.Length];
        strmp[0] = GameObject.Find("MainChara").GetComponent<CharPoint>().playtime.ToString();
        strmp[1] = System.DateTime.Now.ToString();
        strmp[2] = SceneManager.GetActiveScene().name.Replace(strs, string.Empty);
        strmp[3] = str + (int.Parse(SceneManager.GetActiveScene().name.Replace(strs, string.Empty)) + tt).ToString();
        strmp[4] = GameObject.Find("MainChara").GetComponent<CharPoint>().hp.ToString();
        strmp[5] = GameObject.Find("MainChara").GetComponent<CharPoint>().maxHP.ToString();
        strmp[6] = GameObject.Find("MainChara").GetComponent<CharPoint>().maxbullet.ToString();
        strmp[7] = GameObject.Find("MainChara").GetComponent<CharPoint>().reloadtime.ToString();
        strmp[8] = GameObject.Find("MainChara").GetComponent<Move>().speed.ToString();
        strmp[9] = GameObject.Find("MainChara").GetComponent<CharPoint>().Money.ToString();
        // The fixed offsets fit the array only when Item has 99 entries and Gameover 9: items fill
        // 10 to 108, Gameover 109 to 117, eventswith from 118.
        for (int i = 0; i < 99; i++)
        {
            strmp[i + 10] = GameObject.Find("MainChara").GetComponent<CharPoint>().Item[i].ToString();
        }
        for (int i = 0; i < GameObject.Find("MainChara").GetComponent<CharPoint>().Gameover.Length; i++)
        {
            strmp[i + 109] = GameObject.Find("MainChara").GetComponent<CharPoint>().Gameover[i].ToString();
        }
        for (int i = 0; i < GameObject.Find("MainChara").GetComponent<EventCatcher>().eventswith.Length; i++)
        {
            if (GameObject.Find("MainChara").GetComponent<EventCatcher>().eventswith[i].ToString() == null)
            {
                Debug.Log("ERROR");
                strmp[i + 118] = "False";
            }
            else
            {
                strmp[i + 118] = GameObject.Find("MainChara").GetComponent<EventCatcher>().eventswith[i].ToString();
            }
        }
        GameObject.Find("MainChara").GetComponent<SaveProgram>().Save(0, strmp);
        GameObject.Find("Title").GetComponent<TitleLoad>().reloads();
    }

}
