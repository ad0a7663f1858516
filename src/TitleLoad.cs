/*
 * Reads save slot 0 into public fields in Awake, or when reloads is called, if that save file
 * exists. Other scripts read these fields through the persistent Title object.
 */
using UnityEngine;


public class TitleLoad : MonoBehaviour {
    SaveProgram saveprogram;
    public bool noFirst;
    public float Playtime;
    public string savetime;
    public int Stage;
    public string SceneName;
    public int Hp;
    public int Maxhp;
    public int Maxbullet;
    public float ReloadTime;
    public float Speed;
    public int Money;
    public bool[] EventSwitch;
    public int[] Item = new int[99];
    public bool[] GameOver = new bool[6];
    private void Awake()
    {
        reloads();
    }
    public void reloads()
    {


        saveprogram = GetComponent<SaveProgram>();
        noFirst = saveprogram.FileChecker(0);
        if (noFirst)
        {
            // Save layout by index: 0 Playtime, 1 savetime, 2 Stage, 3 SceneName, 4–9 Hp through
            // Money, 10–108 Item (99 entries), 109–117 GameOver (9 entries), 118 and on
            // EventSwitch.
            var str = new string[saveprogram.Load(0).Length];
            for (int i = 0; i < str.Length; i++)
            {
                str[i] = saveprogram.Load(0)[i];
            }
            EventSwitch = new bool[str.Length - 9];


            Playtime = float.Parse(str[0]);
            savetime = str[1];
            Stage = int.Parse(str[2]);
            SceneName = str[3];
            Hp = int.Parse(str[4]);
            Maxhp = int.Parse(str[5]);
            Maxbullet = int.Parse(str[6]);
            ReloadTime = float.Parse(str[7]);
            Speed = float.Parse(str[8]);
            Money = int.Parse(str[9]);

            for (int i = 0; i < 99; i++)
            {
                Item[i] = int.Parse(str[i + 10]);
            }
            // The field starts with 6 entries, so it is grown to 9 before the nine GameOver values
            // are read.
            if (GameOver == null || GameOver.Length < 9)
            {
                GameOver = new bool[9];
            }
            for (int i = 0; i < 9; i++)
            {
                GameOver[i] = bool.Parse(str[i + 109]);
            }
            // The number of event switches follows the file length; for example, 136 entries give
            // 18 switches.
            EventSwitch = new bool[str.Length - 118];
            for (int i = 0; i < str.Length - 118; i++)
            {
                EventSwitch[i] = bool.Parse(str[i + 118]);
            }

            
        }
    }
    void Start()
    {

    }
    void Update()
    {

    }
}
