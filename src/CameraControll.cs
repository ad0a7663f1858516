/*
 * Follows MainChara at a fixed offset: Start stores the camera-minus-player vector, and LateUpdate
 * runs after every Update, adding that vector to the player's current position so the player's
 * movement in that frame is already included.
 */
using UnityEngine;

public class CameraControll : MonoBehaviour
{
	private GameObject player;
	private Vector3 vector3=Vector3.zero;
    // Mainプレーヤー猟への参照を作る
    void Start()
    {
        // プレイヤーへの参照の作る
		player=GameObject.Find("MainChara");
		vector3 = (this.transform.position - player.transform.position);
    }
	
    void LateUpdate()
    {
		// Keeps the start offset to the player.
		Vector3 p_pos=this.transform.position;
		p_pos.x =player.transform.position.x + vector3.x;
		p_pos.y =player.transform.position.y + vector3.y;
		p_pos.z =player.transform.position.z + vector3.z;
		this.transform.position = p_pos;
    }
}
