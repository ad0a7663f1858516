/*
 * Handles the escape key. If a BackTo panel is assigned, escape stops the MainChara's Move and
 * shows that panel, and Plays undoes both. With no panel assigned, escape returns to the Title
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackTitle : MonoBehaviour {
    KeyGetter keygetter;
    public GameObject BackTo;

    // Use this for initialization
    void Start()
    {
        keygetter = GetComponent<KeyGetter>();
    }


    void Update()
    {
        if (keygetter.postKeyDown("escape"))
        {
            Debug.Log("count");
            if (BackTo != null)
            {
                GameObject.Find("MainChara").GetComponent<Move>().enabled = false;
                BackTo.SetActive(true);
            }
            else
            {
                BackTitles();
            }
        }
    }
    public void BackTitles()
    {
        // Removes the Title object that DontDestroyOnLoad kept alive, before the Title scene is
        // loaded.
        Destroy(GameObject.Find("Title"));
        SceneManager.LoadScene("Title");
    }
    public void Plays()
    {
        GameObject.Find("MainChara").GetComponent<Move>().enabled = true;
        BackTo.SetActive(false);
    }
}
