/*
 * Resets ibe to 0 in Awake, then passes it to imageChenger at Start and every frame, so setting
 * ibe is enough.
 */
using UnityEngine;


public class ImageChenge : MonoBehaviour {

	// 変数
    private imageChenger imgc;

    public int ibe;
    
    //初期化
	void Awake () {
        Debug.Log(ibe);
        imgc = GetComponent<imageChenger> ();
        ibe = 0;
        Debug.Log(ibe);
    }
    void Start()
    {
        Debug.Log(ibe);
        imgc.image2dCanvas(ibe);
    }
	
	//更新
	void Update () {
        imgc.image2dCanvas(ibe);
    }
}
