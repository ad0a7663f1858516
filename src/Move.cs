/*
 * Drives the player each frame from KeyGetter input: the Y key value goes to
 * CharactorMoving.CharactorMove with speed, and the sign of the X key value turns the object 1.5
 * degrees per frame.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
	CharactorMoving charactermoving;
	KeyGetter keygetter;
	public float speed;

	void Awake()
	{
		charactermoving = this.gameObject.GetComponent<CharactorMoving>();
		keygetter = this.gameObject.GetComponent<KeyGetter>();
	}

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	    charactermoving.CharactorMove(0,0,keygetter.postMoveingKeyY(),speed);
    		    if (keygetter.postMoveingKeyX() < 0)
    		    {
    		        gameObject.transform.Rotate(0, -1.5f, 0);
    		    }
    		    else if (keygetter.postMoveingKeyX() > 0)
    		    {
    		        gameObject.transform.Rotate(0, 1.5f, 0);
    		    }
	}
}
