/*
 * Stats for one enemy, loaded from the row of the "D_Enemy" CSV whose index is the number in the
 * object's name, so "Enemy_3" reads row 3. Once HP, lowered by Bullet, reaches 0, Update pays
 * Money to MainChara's CharPoint and destroys the enemy.
 */
using UnityEngine;
using System.Collections.Generic;

public class Enemy_Info : MonoBehaviour
{
	private int				ID;
	public int				HP;
	private int				MaxHP;
	public int				Attack;

	public int Money;
	private int				Voice_Id;
	public string			name;
	private CsvReader		csvreader;
	void Awake()
	{
		csvreader = this.GetComponent<CsvReader>();
	}
	// Use this for initialization
	void Start()
	{
		List<List<string>> csvdata= csvreader.ReadCSV("D_Enemy");
        setId();
		infomat(csvdata);
	}
	private void setId()
	{
		ID = int.Parse(gameObject.name.Replace("Enemy_", string.Empty));
	}
	private void infomat(List<List<string>> csvdata)
	{
		// Column order in each row: HP, Attack, Money, voice id, display name.
		HP= int.Parse(csvdata[ID][0]);
		MaxHP = HP;
		Attack = int.Parse(csvdata[ID][1]);
		Money=int.Parse(csvdata[ID][2]);
		Voice_Id = int.Parse(csvdata[ID][3]);
		name = csvdata[ID][4];
	}
	// Update is called once per frame
	void Update()
	{
		
	    if(HP<=0)
		{
			GameObject.Find("MainChara").GetComponent<CharPoint>().Money += Money;
			Destroy(gameObject);
		}
	}
}
