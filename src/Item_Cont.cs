/*
 * Runs the item menu. Pressing q opens or closes item_UI and stops or restarts movement, shooting
 * and the HP script. While the menu is open, each frame Item_list recounts the owned items and
 * fills the rows. itemSelector then moves the highlight, maps the selected row to an item slot and
 * applies the item's CSV stats when return is pressed. D_Item rows are indexed by slot: column 0
 * is the name, 1 the description, and 2 to 5 are the maxHP, hp, maxbullet and reloadtime gains.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Item_Cont : MonoBehaviour
{
    CharPoint charpoint;
    CsvReader csvreader;
    private List<List<string>> csv = new List<List<string>>();
    KeyGetter keygetter;
    public GameObject item_UI;
    /// <summary>
    /// Number of owned item kinds, recomputed by Item_list every frame the menu is open.
    /// </summary>
    int counter;
    int item;
    /// <summary>
    /// Highlighted row, 0-based, kept in 0..item-1.
    /// </summary>
    int selector;
    /// <summary>
    /// Slot index in CharPoint.Item for the highlighted row.
    /// </summary>
    int selectnum;
    void Awake()
    {
        selector = 0;
        item = 0;
        keygetter = GetComponent<KeyGetter>();
        charpoint = GameObject.Find("MainChara").GetComponent<CharPoint>();
        csvreader = GetComponent<CsvReader>();
        csv = csvreader.ReadCSV("D_Item");
    }
    void Start()
    {

    }

    void Update()
    {
        keyEvent();
        // Item_list has to run before itemSelector, because the selector bounds depend on the
        // fresh item count.
        if (item_UI.activeSelf)
        {
            Item_list();
            itemSelector();
        }
        
    }
    void itemSelector()
    {
        colorchenger();
        item_catcher();
        // With nothing owned, the arrow keys are ignored.
        if (item != 0)
        {
            if (keygetter.postKeyUpArrowDown())
            {
                keyup();
            }
            if (keygetter.postKeyDownArrowDown())
            {
                keydown();
            }
        }
    }
    void keydown()
    {
        // Clamps at the last row: with 3 items, selector 2 stays at 2.
        if (item - 1 <= selector)
        {
            selector = item - 1;
        }
        else
        {
            selector++;
        }
    }
    void keyup()
    {
        if (selector <= 0)
        {
            selector = 0;
        }
        else
        {
            selector--;
        }
    }
    void colorchenger()
    {
        Debug.Log(selector + "selector");
        // Rows use 0-based names Item_ListC_0..9, while Item_list uses 1-based text names.
        for (int i = 0; i < 10; i++)
        {
            if (i == selector)
            {
                Debug.Log("aa");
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
    /// <summary>
    /// Finds the slot of the selector-th owned item. For example, with Item = [0,2,0,1,…] and
    /// selector 1, slot 1 counts as a=0 and slot 3 as a=1, so selectnum becomes 3. Only slots 0–9
    /// are scanned.
    /// </summary>
    void item_catcher()
    {
        int a = 0;
        for (int i = 0; i < 10; i++)
        {
            if (GameObject.Find("MainChara").GetComponent<CharPoint>().Item[i] > 0)
            {
                if (a == selector)
                {
                    GameObject.Find("HP").GetComponent<Text>().text = csv[selectnum][1];
                    selectnum = i;
                }
                a++;
                
            }
        }
        used();
    }
    void used()
    {
        if (keygetter.postKeyDown("return") && charpoint.Item[selectnum] > 0)
        {
            GameObject.Find("MainChara").GetComponent<CharPoint>().Item[selectnum]--;
            GameObject.Find("MainChara").GetComponent<CharPoint>().maxHP += int.Parse(csv[selectnum][2]);
            // Healing is capped at maxHP. For example, hp 8 healing 5 with maxHP 10 gives 13,
            // which is not less than 10, so hp becomes 10.
            if(GameObject.Find("MainChara").GetComponent<CharPoint>().hp + int.Parse(csv[selectnum][3])< GameObject.Find("MainChara").GetComponent<CharPoint>().maxHP)
            {
                GameObject.Find("MainChara").GetComponent<CharPoint>().hp += int.Parse(csv[selectnum][3]);
            }
            else
            {
                GameObject.Find("MainChara").GetComponent<CharPoint>().hp = GameObject.Find("MainChara").GetComponent<CharPoint>().maxHP;
            }
            GameObject.Find("MainChara").GetComponent<CharPoint>().maxbullet += int.Parse(csv[selectnum][4]);
            GameObject.Find("MainChara").GetComponent<CharPoint>().reloadtime += float.Parse(csv[selectnum][5]);
            // When the last unit of the bottom row is used up, that row disappears, so the
            // selector moves up one.
            if(GameObject.Find("MainChara").GetComponent<CharPoint>().Item[selectnum] == 0 && item-1 <= selector)
            {
                keyup();
            }
            
        }
    }
    void keyEvent()
    {
        // The same q key both opens and closes the menu.
        if (keygetter.postKeyDown("q"))
        {
            if (item_UI.activeSelf == true)
            {
                GameObject.Find("MainChara").GetComponent<Move>().enabled = true;
                GameObject.Find("Cube").GetComponent<Shot>().enabled = true;
                GameObject.Find("HP").GetComponent<HP>().enabled = true;
                item_UI.SetActive(false);
            }
            else
            {
                GameObject.Find("MainChara").GetComponent<Move>().enabled = false;
                GameObject.Find("Cube").GetComponent<Shot>().enabled = false;
                GameObject.Find("HP").GetComponent<HP>().enabled = false;
                item_UI.SetActive(true);
                GameObject.Find("C_subTitle").GetComponent<Text>().text = "Item";
            }
        }
        
        
    }
    void Item_list()
    {
        // Every row is cleared first, so rows from items no longer owned do not stay on screen.
        item = 0;
        for (int i = 1;i <11;i++)
        {
            GameObject.Find("item_menu_list_" + i  + "Used").GetComponent<Text>().text = string.Empty;
            Debug.Log("Item_" + i);
            GameObject.Find("ItemF_" + i).GetComponent<Text>().text = string.Empty;
            GameObject.Find("Have_" + i).GetComponent<Text>().text = string.Empty;
        }
        for (int i = 0; i < 10; i++)
        {
            if (charpoint.Item[i] > 0)
            {
                item++;
                // Owned items fill rows 1, 2, … in slot order, with no gaps for slots that hold
                // zero.
                GameObject.Find("ItemF_" + item).GetComponent<Text>().text = csv[i][0];
                GameObject.Find("Have_" + item).GetComponent<Text>().text = "×"+ charpoint.Item[i];
                GameObject.Find("item_menu_list_" + item + "Used").GetComponent<Text>().text = "Use";
            }
        }
    }
}
