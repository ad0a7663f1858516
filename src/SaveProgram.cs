/*
 * Stores string arrays in "AN_Data/save_<n>.save" files, a path relative to the working directory.
 * Save overwrites the file with an Int32 count followed by each string in BinaryWriter's
 * length-prefixed form, and Load reads them back in that order. Dele returns true only when the
 * file existed and deleting it raised no IOException.
 */
using UnityEngine;
using System.IO;

public class SaveProgram:MonoBehaviour
{

    public void Save(int savenum,string[] str)
    {
        FileStream fs = new FileStream("AN_Data/save_"+savenum+".save", FileMode.Create,FileAccess.ReadWrite);
        BinaryWriter bw = new BinaryWriter(fs);
		bw.Write(str.Length);
        for (int i=0;i<str.Length;i++)
        {
            bw.Write(str[i]);
        }
        bw.Close();
        fs.Close();

    }
    public string[] Load(int savenum)
    {
        // FileMode.Open throws FileNotFoundException when the slot has no file.
        FileStream fs = new FileStream("AN_Data/save_"+savenum+".save", FileMode.Open, FileAccess.Read);
        BinaryReader br = new BinaryReader(fs);
        int i = br.ReadInt32();
        string[] strs= new string[i];
        for (int k = 0; k < i; k++)
        {
            strs[k] = br.ReadString();
        }
        br.Close();
        fs.Close();
        return strs;
        
    }
    public bool FileChecker(int savenum)
    {
        string filePath;
        string fileName = "save_"+savenum + ".save";
        bool rs=false;

        filePath = "AN_Data/";
        if (File.Exists(filePath + fileName))
        {
            rs=true;
        }
        return rs;
    }
    public bool Dele(int savenum)
    {
        string filePath;
        string fileName = "save_"+savenum + ".save";
        bool rs = true;

        filePath = "AN_Data/";
        if (File.Exists(filePath + fileName))
        {
            try
            {
                System.IO.File.Delete(filePath + fileName);
            }
            catch (IOException e)
            {
                Debug.Log(e);
                rs=false;
            }
        }
        else
        {
            rs = false;
        }
        return rs;
    }
}
