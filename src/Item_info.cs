/*
 * Loads one item's stats from the D_Item CSV. The row is chosen from the object's name, e.g.
 * "Item_3" reads row 3. Columns 0–6 fill name, info, maxhp, hp, maxbullet, reloadtime and money.
 * This runs in Awake, so the values are ready before any Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class Item_info : MonoBehaviour {
    private List<List<string>> csv = new List<List<string>>();
    CsvReader csvreader;
    public int id;
    public string name;
    public string info;
    public int maxhp;
    public int hp;
    public int maxbullet;
    public float reloadtime;
    public int money;
    private void Awake()
    {
        csvreader = GetComponent<CsvReader>();
        csv = csvreader.ReadCSV("D_Item");
        // A name without the "Item_" prefix followed by a number makes int.Parse throw.
        id = int.Parse(gameObject.name.Replace("Item_", string.Empty));
        setInfo();
    }
    void setInfo()
    {
        name = csv[id][0];
        info = csv[id][1];
        maxhp = int.Parse(csv[id][2]);
        hp = int.Parse(csv[id][3]);
        maxbullet = int.Parse(csv[id][4]);
        reloadtime = float.Parse(csv[id][5]);
        money = int.Parse(csv[id][6]);
    }
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
