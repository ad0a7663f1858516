/*
 * Writes each entry of save slot 0 to the console, one line per entry, on start.
 */
using UnityEngine;

public class test : MonoBehaviour {
    public string[] str;
    private string[] hoge;
    // Use this for initialization
    void Start ()
    {
        hoge = GetComponent<SaveProgram>().Load(0);
        for(int i = 0; i < hoge.Length ; i++)
        {
            Debug.Log(hoge[i]);
        }
        
    }
	
}
