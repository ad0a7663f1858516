/*
 * Projectile that lives one second, moving 0.3 units along its local z axis per frame; hitting
 * anything but "F", "Caracter_Padding" or "MainChara" subtracts 13 from that object's
 * Enemy_Info.HP and destroys the bullet.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	public GameObject obj;
	private int attack = 13;
	private float speed=0.3f;
	void Start () {
        Destroy(gameObject, 1.0f);
	}

    void OnCollisionEnter(Collision collision)
    {
        Debug.Log(collision.gameObject.name);
        if (collision.gameObject.name != "F" && collision.gameObject.name!= "Caracter_Padding"&& collision.gameObject.name != "MainChara")
        {
            try
            {
                collision.gameObject.GetComponent<Enemy_Info>().HP-=attack;
            }
            catch (System.Exception)
            {
                Destroy(gameObject);
            }
            Destroy(gameObject);
        }
    }
	void Update () {
		transform.Translate(new Vector3(0.0f, 0.0f, speed));
	}
}
