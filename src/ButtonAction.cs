/*
 * Holds the title-menu button handlers. Starting the game or opening Extra keeps the Title object,
 * with its TitleLoad data, alive through the scene load. Deleting the save wipes slot 0 and resets
 * TitleLoad in memory so it matches an empty save.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class ButtonAction : MonoBehaviour
{
    SaveProgram saveprogram;
    AsyncOperation async;
    public GameObject DELBUTTONS;
    public GameObject[] destroy;
    // Use this for initialization
    void Start ()
    {
        saveprogram = GetComponent<SaveProgram>();
    }
	
	public void GameStart ()
    {
        // Later scenes read the save data from this object through GameObject.Find("Title").
        DontDestroyOnLoad(GameObject.Find("Title"));
        SceneManager.LoadScene("Loading");
        
    }
    /// <summary>
    /// Shows the confirmation panel; Del or notDel hides it again.
    /// </summary>
    public void DelButton()
    {
        DELBUTTONS.SetActive(true);
    }
    public void notDel()
    {
        DELBUTTONS.SetActive(false);
    }
    public void Del()
    {
        DELBUTTONS.SetActive(false);
        // Only the file is deleted here, so the lines below reset the values TitleLoad already
        // loaded; without them the menu would still act as if a save existed.
        saveprogram.Dele(0);
        GetComponent<TitleLoad>().noFirst = false;
        GetComponent<TitleLoad>().Playtime = 0;
        GetComponent<TitleLoad>().savetime = null;
        GetComponent<TitleLoad>().Stage = 0;
        GetComponent<TitleLoad>().SceneName = null;
        GetComponent<TitleLoad>().Hp = 0;
        GetComponent<TitleLoad>().Maxhp = 0;
        GetComponent<TitleLoad>().Maxbullet = 0;
        GetComponent<TitleLoad>().ReloadTime = 0;
        GetComponent<TitleLoad>().Speed = 0;
        // The arrays are reallocated at sizes 99, 9 and 18, so no old counts or flags carry over.
        GetComponent<TitleLoad>().Item = new int[99];
        GetComponent<TitleLoad>().GameOver = new bool[9];
        GetComponent<TitleLoad>().EventSwitch = new bool[18];
    }
    public void Extra()
    {
        DontDestroyOnLoad(GameObject.Find("Title"));
        SceneManager.LoadScene("Extra");
    }
    public void GameEnd()
    {
        Application.Quit();
    }
}
