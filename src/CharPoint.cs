/*
 * Holds the player's stats and per-stage flags, seeded from the TitleLoad on the "Title" object.
 * When noFirst is set, Awake copies the saved stats; otherwise Start resets playtime, fills the
 * magazine and sets maxHP to hp. Enemy contact lowers hp, and at 0 GameOver marks the stage as
 * lost.
 */
using UnityEngine;

public class CharPoint : MonoBehaviour {
	private TitleLoad titleload;
	public int		hp;
   	public int		maxHP;
	public int		maxbullet;
	public float	reloadtime;
	public float	playtime;
	public int Money;
	public int		bullet;
	public bool[] Gameover=new bool[9];
	public int[] Item=new int[99];

	void Awake()
	{
		titleload=GameObject.Find("Title").GetComponent<TitleLoad>();
		try
		{
			for (int i = 0; i < 9; i++)
			{
				Gameover[i] = titleload.GameOver[i];
			}
			for (int i = 0; i < 99; i++)
			{
				Item[i] = titleload.Item[i];
			}
		}catch(System.Exception e){
			Debug.Log(e);
		}
		if(titleload.noFirst)
		{
			hp=titleload.Hp;
			maxHP = titleload.Maxhp;
			maxbullet = titleload.Maxbullet;
			reloadtime = titleload.ReloadTime;
			playtime = titleload.Playtime;
			bullet=titleload.Maxbullet;
			Money=titleload.Money;
		}
	}
	void Start ()
	{
		if (!titleload.noFirst) {
			playtime = 0.0f;
			bullet = maxbullet;
			maxHP = hp;
		}
	}
	void Update()
	{
		
		playtime+=Time.deltaTime;
	}
	void OnCollisionEnter(Collision collision)
	{
		if (hp > 0 && collision.gameObject.name.IndexOf("Enemy") != -1) {
			hp -= collision.gameObject.GetComponent<Enemy_Info>().Attack;
			GameOver();
		}
	}
	void OnCollisionStay(Collision collision)
	{
		if (hp > 0 && collision.gameObject.name.IndexOf("Enemy") != -1) {
			// Contact after the first frame deals a tenth of Attack per physics step, using
			// integer division: Attack 13 deals 1, and any Attack below 10 deals nothing.
			hp -= collision.gameObject.GetComponent<Enemy_Info>().Attack/10;
			GameOver();
		}
	}
	private void GameOver()
	{
		if(hp<=0)
		{
			// The stage number comes from the scene name: "M_F_3" becomes 3, so flag index 2 is
			// set and event 9003 is fired on EventSwither.
			titleload.GameOver[int.Parse(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Replace(
				"M_F_",
				string.Empty)) - 1] = true;
			GameObject.Find("Canvas").GetComponent<AudioController>().audioSelector(0);
			Gameover[int.Parse(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Replace(
				"M_F_",
				string.Empty)) - 1] = true;
			GameObject.Find("Canvas").GetComponent<EventSwither>().
				OnEvent(9000 + int.Parse(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Replace(
							"M_F_",
							string.Empty)));
		}
	}

	public int postHP()
	{
		return hp;
	}
}
