/*
 * Picks up items: entering a trigger whose name contains "Item" adds one to CharPoint.Item at that
 * item's id, shows its name with "をひろった" in the "Message" text and destroys the pickup. Update
 * clears the message one second after the latest pickup, because each pickup resets the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item_get : MonoBehaviour {
    private float time;
	private bool messaege;

	void Start()
	{
		time = 0;
		messaege = false;

	}
	void Update()
	{
		if (messaege) {
			time += Time.deltaTime;
		}
        if (time >= 1)
            {
                messaege = false;
                time = 0;
                GameObject.Find("Message").GetComponent<Text>().text = string.Empty;
            }
        }

   void OnTriggerEnter(Collider collider)
   {
		if (collider.gameObject.name.IndexOf("Item")!=-1) {
			Item_info item_Info = collider.gameObject.GetComponent<Item_info> ();
			CharPoint charpoint=GetComponent<CharPoint>();
			GameObject.Find ("Message").GetComponent<Text> ().text = item_Info.name+"をひろった";
			
			messaege = true;
			time = 0;
			charpoint.Item [item_Info.id]++;
			Destroy(collider.gameObject);
		}
   }
}
