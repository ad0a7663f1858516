using UnityEngine;

public class CsvWriter : MonoBehaviour {

    /// <summary>
    /// Writes the rows, fields joined by commas, to the data file that CsvReader.ReadCSV(str) reads.
    /// </summary>
    public void WriteCSV(System.Collections.Generic.List<System.Collections.Generic.List<string>>csv,string str)
    {
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
        foreach (System.Collections.Generic.List<string> row in csv)
        {
            lines.Add(string.Join(",", row));
        }
        System.IO.File.WriteAllLines(Application.dataPath + "/Resources/Data/" + str + ".csv", lines);
    }
}
