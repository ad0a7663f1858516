/*
 * Sets this object's Image sprite to textuer[i]; i must be a valid index into that array.
 */
using UnityEngine;
using UnityEngine.UI;

public class imageChenger : MonoBehaviour {
    public Sprite[] textuer;
	public void image2dCanvas(int i)
	{
		Image img = this.GetComponent<Image>();	// Imageコンポーネントを取得
		img.sprite = textuer[i];				// Imageコンポーネントのspriteにロードしておいたテクスチャを適用する
	}
}
