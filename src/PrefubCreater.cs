/*
 * Instantiates count copies of obj, appending (1), (2) and so on to each clone's name; count 0 or
 * less creates none.
 */
using UnityEngine;

public class PrefubCreater : MonoBehaviour {

	public void PrefubSet (GameObject obj , int count) {
        GameObject prefub;
        for (int i = 0; i < count; i++)
        {
            prefub = (GameObject)GameObject.Instantiate(obj);
            prefub.name = Rename(prefub.name , i+1);
        }
	}

    private string Rename(string name,int count)
    {
        return name+"(" + count + ")";
    }
}
