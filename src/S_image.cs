/*
 * Sets a portrait index in ImageChenge.ibe from MainChara's hp each frame. With maxHP 90, full4 is
 * 30 and middle is 60: hp 90 gives 0, hp 60 to 89 gives 1, hp 30 to 59 gives 2 and anything lower
 * gives 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class S_image : MonoBehaviour {
	private GameObject mainChara;
	private int full4, middle,maxHP,HP;
	// Use this for initialization
	void Start () {
		mainChara=GameObject.Find("MainChara");
	}
	
	// Update is called once per frame
	void Update () {
		maxHP=mainChara.GetComponent<CharPoint>().maxHP;
		HP=mainChara.GetComponent<CharPoint>().hp;
		full4=mainChara.GetComponent<CharPoint>().maxHP/3;
		middle=mainChara.GetComponent<CharPoint>().maxHP-full4;
		if (mainChara.GetComponent<CharPoint>().maxHP == mainChara.GetComponent<CharPoint>().hp)
		{
		    GetComponent<ImageChenge>().ibe = 0;
		}
		else if (middle <= mainChara.GetComponent<CharPoint>().hp && full4 < mainChara.GetComponent<CharPoint>().hp)
		{
		    GetComponent<ImageChenge>().ibe = 1;
		}
		else if (full4 <= mainChara.GetComponent<CharPoint>().hp)
		{
		    GetComponent<ImageChenge>().ibe = 2;
		}
		else
		{
		    GetComponent<ImageChenge>().ibe =3;
		}
	}
}
