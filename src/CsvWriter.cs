using UnityEngine;

public class CsvWriter : MonoBehaviour {

    /// <summary>
    /// Writes nothing; the method body is empty.
    /// </summary>
    public void WriteCSV(System.Collections.Generic.List<System.Collections.Generic.List<string>>csv,string str)
    {

    }
}
