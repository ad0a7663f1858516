/*
 * Item shop driven by the "D_Item" CSV read in Awake. shop() toggles it: the first call opens
 * item_UI and pauses Item_Cont, and a second call closes it through Off_enabled. While the shop is
 * open, Update pauses Move, Shot and HP each frame, and enaUpdate refreshes the list, moves the
 * selection and handles buying and quitting.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
public class Shop : MonoBehaviour
{
    private bool Enabled;
    private List<List<string>> csv = new List<List<string>>();
    private CsvReader csvreader;
    private KeyGetter keygetter;
    private int selector;
    public GameObject item_UI;
	void Awake()
	{
	    selector = 0;
		csvreader=GetComponent<CsvReader>();
		keygetter=GetComponent<KeyGetter>();
		csv=csvreader.ReadCSV("D_Item");
	    
	}

    // Use this for initialization
    void Start () {
		
	}
	
    void Update () {
        if (Enabled)
        {
            GameObject.Find("MainChara").GetComponent<Move>().enabled = false;
            GameObject.Find("Cube").GetComponent<Shot>().enabled = false;
            // HP is disabled so its Update does not overwrite the "HP" text, which enaUpdate
            // reuses for column 1 of the selected row.
            GameObject.Find("HP").GetComponent<HP>().enabled = false;
            GameObject.Find("C_subTitle").GetComponent<Text>().text = "Shop";
            enaUpdate();
        }
	}
    void Off_enabled()
    {
        Enabled = false;
        GameObject.Find("MainChara").GetComponent<Move>().enabled = true;
        GameObject.Find("Cube").GetComponent<Shot>().enabled = true;
        GameObject.Find("HP").GetComponent<HP>().enabled = true;
        GetComponent<Item_Cont>().enabled = true;
        item_UI.SetActive(false);
    }
    void enaUpdate()
    {
        // Rows 1 to 7 show CSV rows 0 to 6: column 0 as the name, then the player's owned count,
        // then column 6 as the price.
        for(int i=1; i < 8; i++)
        {
            GameObject.Find("ItemF_"+i).GetComponent<Text>().text = csv[i - 1][0];
            GameObject.Find("Have_"+i).GetComponent<Text>().text ="×"+ GameObject.Find("MainChara").GetComponent<CharPoint>().Item[i - 1].ToString();
            GameObject.Find("item_menu_list_"+i+"Used").GetComponent<Text>().text = "$"+csv[i - 1][6];
        }
        GameObject.Find("HP").GetComponent<Text>().text = csv[selector][1];
        keyselector();
        if (keygetter.postKeyUpArrowDown())
        {
            keyup();
        }
        if (keygetter.postKeyDownArrowDown())
        {
            keydown();
        }
        // Buying needs Money minus price above -1, meaning Money at least the price: with 50
        // money, an item priced 50 is bought and leaves 0.
        if(keygetter.postKeyDown("return")&&GameObject.Find("MainChara").GetComponent<CharPoint>().Money-int.Parse(csv[selector][6])>-1)
        {
            GameObject.Find("MainChara").GetComponent<CharPoint>().Item[selector]++;
            GameObject.Find("MainChara").GetComponent<CharPoint>().Money-= int.Parse(csv[selector][6]);
            GameObject.Find("P").GetComponent<Text>().text ="$"+ GameObject.Find("MainChara").GetComponent<CharPoint>().Money.ToString();
        }
        if (keygetter.postKeyDown("q"))
        {
            Off_enabled();
        }
    }
    void keyselector()
    {
        colorchenger();
        
    }
    void colorchenger()
    {
        Debug.Log(selector+"selector");

        // Item_ListC_0 to Item_ListC_9 must all be found; the selected one gets alpha 0.5 and the
        // rest get 0.
        for (int i = 0; i < 10; i++)
        {
            if (i == selector)
            {
                Image img = GameObject.Find("Item_ListC_" + i).GetComponent<Image>();
                Color c = img.color;
                c.a = 0.5f;
                img.color = c;
            }
            else
            {
                Image img = GameObject.Find("Item_ListC_" + i).GetComponent<Image>();
                Color c = img.color;
                c.a = 0f;
                img.color = c;
            }
        }
    }
    void keydown()
    {
        // The selection stays within 0 to 6, matching the seven listed rows.
        if (6 <= selector) selector = 6; else selector++;
    }
    void keyup()
    {
        if (selector <= 0) selector = 0; else selector--;
    }
    public void shop()
    {
        
        // These steps run on every call, but when the shop is closing, Off_enabled afterwards
        // re-enables Item_Cont and hides item_UI again.
        GetComponent<Item_Cont>().enabled = false;
        item_UI.SetActive(true);
        GameObject.Find("P").GetComponent<Text>().text = "$" + GameObject.Find("MainChara").GetComponent<CharPoint>().Money.ToString();
        for (int i = 0; i < 4; i++)
        {
            GameObject.Find("ItemF_"+(i+1)).GetComponent<Text>().text =string.Empty;
            GameObject.Find("item_menu_list_" + (i + 1)+"Used").GetComponent<Text>().text = string.Empty;
        }
        if (Enabled)
        {
            Off_enabled();
        }
        else
        {
            Enabled = true;
        }
    }

}
