/*
 * Handles the player entering trigger volumes whose names are numbers once the letter E is
 * trimmed. Numbers up to 6000 are one-shot events gated by the eventswith flags, 7000 toggles the
 * shop, 8001 starts the stage-clear event, and 8002 saves to slot 0 and loads the next floor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EventCatcher : MonoBehaviour {
	private TitleLoad titleload;
    public bool[] eventswith;
    private EventSwither eventSwither;
    private int S_stand;

	void Awake()
	{
		titleload=GameObject.Find("Title").GetComponent<TitleLoad>();
		// On a continued game the flags are copied from TitleLoad; otherwise the array serialized
		// in the scene is kept.
		if (titleload.noFirst) {
			eventswith = new bool[titleload.EventSwitch.Length];
		for (int i = 0; i < titleload.EventSwitch.Length; i++) {
				eventswith [i] = titleload.EventSwitch [i];
			}
		}
	}
    private void OnTriggerEnter(Collider collider)
    {
		// Enemies, items and objects whose names contain Point or point are skipped; any other
		// trigger name must parse as an integer after its E characters are trimmed, or int.Parse
		// throws.
		if (collider.gameObject.name.IndexOf("Enemy")==-1&&
			collider.gameObject.name.IndexOf("Item") == -1&&
			collider.gameObject.name.IndexOf("Point") == -1&&
			collider.gameObject.name.IndexOf("point") == -1  ) {
		    if (6000>=int.Parse(collider.gameObject.name.Trim('E')))
		    {
				// The number indexes eventswith, so the array must be longer than that number; the
				// flag is cleared after firing so each event plays only once.
				if (eventswith[int.Parse(collider.gameObject.name.Trim('E'))]) {
					GameObject.Find("Canvas").GetComponent<AudioController>().audioSelector(1);
					GetComponent<Move>().enabled=false;
					GameObject.Find("Cube").GetComponent<Shot>().enabled=false;
					GameObject.Find("Canvas").GetComponent<EventSwither>().OnEvent(int.Parse(collider.gameObject.name.Trim('E')));
		            eventswith[int.Parse(collider.gameObject.name.Trim('E'))] = false;
		            GameObject.Find("Main").GetComponent<ImageChenge>().ibe = 1;
		        }
		    }
		    //ShopStuff
		    else if(int.Parse(collider.gameObject.name.Trim('E')) == 7000)
		    {
		        GameObject.Find("Canvas").GetComponent<Shop>().shop();
		       

		    }
			//game clearEvents
			else if (int.Parse(collider.gameObject.name.Trim('E')) == 8001)
			{
				GameObject.Find("Canvas").GetComponent<AudioController>().audioSelector(1);
				GetComponent<Move>().enabled=false;
				GameObject.Find("Cube").GetComponent<Shot>().enabled=false;
				// The clear event number is 8000 plus the floor scene's number, so scene "M_F_2"
				// fires 8002 on EventSwither.
				GameObject.Find("Canvas").GetComponent<EventSwither>().
					OnEvent(8000 + int.Parse(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Replace(
						"M_F_",
						string.Empty)));
				GameObject.Find("Main").GetComponent<ImageChenge>().ibe = 1;
			}
			else if (int.Parse(collider.gameObject.name.Trim('E')) == 8002)
			{
				// Scene names here have the form "M_M_n": from "M_M_2" this saves "M_F_3" as the
				// next scene, keeps "Title" alive, then loads "M_F_3".
				save("M_F_", "M_M_", 1);
				DontDestroyOnLoad(GameObject.Find("Title"));
				UnityEngine.SceneManagement.SceneManager.LoadScene("M_F_"+
					(int.Parse(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Replace(
					"M_M_",
						string.Empty))+1).ToString());
			}
		}
    }
	private void save(string str,string strs,int tt)
	{
		// Layout: 0 playtime, 1 timestamp, 2 current scene number, 3 next scene name, 4 hp, 5
		// maxHP, 6 maxbullet, 7 reload time, 8 move speed, 9 money, items from 10, Gameover flags
		// from 109, event flags from 118; these offsets fit the 99 items and 9 flags CharPoint
		// allocates.
		string[] saveData = new string[10+GetComponent<EventCatcher>().eventswith.Length + GetComponent<CharPoint>().Gameover.Length+GetComponent<CharPoint>().Item.Length];
		saveData [0] = GetComponent<CharPoint> ().playtime.ToString();
		saveData [1] = System.DateTime.Now.ToString();
		saveData [2] = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Replace(
			strs,
			string.Empty);
		saveData [3] = str+ (int.Parse(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Replace(
			strs,
			string.Empty))+tt).ToString();
		saveData [4] = GetComponent<CharPoint> ().hp.ToString();
		saveData [5] = GetComponent<CharPoint> ().maxHP.ToString();
		saveData [6] = GetComponent<CharPoint> ().maxbullet.ToString();
		saveData [7] = GetComponent<CharPoint> ().reloadtime.ToString();
		saveData [8] = GetComponent<Move> ().speed.ToString();
		saveData[9] = GetComponent<CharPoint>().Money.ToString();


		for (int i = 0; i <99; i++)
		{
			saveData[i+10]= GetComponent<CharPoint>().Item[i].ToString();
		}
		for (int i = 0; i < GetComponent<CharPoint>().Gameover.Length; i++)
		{
			saveData[i+109]= GetComponent<CharPoint>().Gameover[i].ToString();
		}
		for (int i=0;i<GetComponent<EventCatcher>().eventswith.Length;i++)
		{
			if(GetComponent<EventCatcher>().eventswith[i].ToString()==null)
			{
				Debug.Log("ERROR");
				saveData[i+118]= false.ToString();
			}else{
				saveData[i+118]= GetComponent<EventCatcher>().eventswith[i].ToString();
			}
		}
		GetComponent<SaveProgram> ().Save (0, saveData);
		GameObject.Find ("Title").GetComponent<TitleLoad> ().reloads ();
	}
    void Update()
    {
		
    }
}
