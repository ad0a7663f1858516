/*
 * Loads the text asset Data/<str> from Resources and splits it into rows of comma-separated
 * fields. ReadCSV hands a reader over the asset's text to csvs, which reads line by line until
 * Peek reports the end, then closes the reader and returns the rows.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CsvReader : MonoBehaviour
{
    /// <summary>
    /// CSVファイルを文字列のリストに格納する。
    /// </summary>
    public List<List<string>> ReadCSV(string str)
    {
        //リソースフォルダからCSVファイルを読み込む
        TextAsset csvFile = Resources.Load("Data/"+str, typeof(TextAsset)) as TextAsset;
        StringReader reader = new StringReader(csvFile.text);
        return csvs(reader);
    }

    List<List<string>> csvs(StringReader reader)
    {
        //CSVファイルの一行を格納するリスト
        List<string> csvLine = new List<string>();
        //CSVファイル全体を格納するリスト
        List<List<string>> csvList = new List<List<string>>();

        while (reader.Peek() > -1)
        {
            //初期化
            csvLine = new List<string>();

            //次の行をリストに格納する
            string line = reader.ReadLine();
            // Split does no quote handling, and an empty line yields a row holding one empty
            // string.
            string[] values = line.Split(',');
            for (int i = 0; i < values.Length; i++)
            {
                csvLine.Add(values[i]);
            }

            //一行をファイルに格納する
            csvList.Add(csvLine);
        }
        reader.Close();

        return csvList;
    }
}
