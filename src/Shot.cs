/*
 * Fires and reloads the player's gun. Return or left click spends one bullet and spawns obj 1.5
 * units above this object with its rotation, unless a "BackTo_" object exists. An empty magazine,
 * right click or R sets bullet to 0 and time then accumulates; once it reaches reloadtime, say 2
 * seconds, the magazine refills to maxbullet.
 */
using UnityEngine;

public class Shot : MonoBehaviour
{
	public GameObject obj;
	public float time;
	private CharPoint charpoint;
	private GameObject objs;
	private KeyGetter keygetter;
	private enum MousButtonDown { MBD_LEFT, MBD_RIGHT, MBD_MIDDLE };

	void Start()
	{
		charpoint = GameObject.Find("MainChara").GetComponent<CharPoint>();
		keygetter = GetComponent<KeyGetter>();
	}

    // Update is called once per frame
    void Update()
    {
        if (keygetter.postKeyDown("return") || Input.GetMouseButtonDown((int)MousButtonDown.MBD_LEFT))
        {
            if (charpoint.bullet > 0 && !GameObject.Find("BackTo_"))
            {
                charpoint.bullet--;
                Attack();
            }

        }

        if (charpoint.bullet <= 0 || Input.GetMouseButtonDown((int)MousButtonDown.MBD_RIGHT) || keygetter.postKeyDown("r"))
        {
            charpoint.bullet = 0;
            time += Time.deltaTime;
            if (time >= charpoint.reloadtime)
            {
                charpoint.bullet = charpoint.maxbullet;
                time = 0;
            }

        }
    }

    private void Attack()
	{
		objs=Instantiate(obj,new Vector3(this.transform.position.x,this.transform.position.y+1.5f, this.transform.position.z),this.transform.rotation) as GameObject;
	}

}
