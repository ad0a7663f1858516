/*
 * Component with an empty Update that does nothing each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class M_image : MonoBehaviour {
	void Update () {
	}

}
