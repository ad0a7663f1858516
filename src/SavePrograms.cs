/*
 * Stores arrays in PlayerPrefs: Save writes the length under key_00 and each element under key_0,
 * key_1 and so on, then flushes. Load returns an empty array for an unknown key, Del removes one
 * array's keys, and AllDel erases every PlayerPrefs entry.
 */
using UnityEngine;

public class SavePrograms:MonoBehaviour
{
    public void Save(string key, string[] str)
    {
        PlayerPrefs.SetInt(key + "_00",str.Length);
        for(int i=0;i<str.Length;i++)
        {
            PlayerPrefs.SetString(key + "_" + i, str[i]);
        }
        PlayerPrefs.Save();
    }
    public string[] Load(string key)
    {
        int keycount = PlayerPrefs.GetInt(key + "_00",0);
        string[] strs= new string[keycount];
        for (int i = 0; i < keycount; i++)
        {
            strs[i] = PlayerPrefs.GetString(key + "_" + i);
        }
        return strs;
        
    }
    public void Del(string key)
    {
        int keycount = PlayerPrefs.GetInt(key + "_00", 0);
        for (int i = 0; i < keycount; i++)
        {
            PlayerPrefs.DeleteKey(key + "_" + i);
        }
        PlayerPrefs.DeleteKey(key + "_00");
    }
    public void AllDel()
    {
        PlayerPrefs.DeleteAll();
    }
}
