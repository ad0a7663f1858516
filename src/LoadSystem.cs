/*
 * Loads the saved scene asynchronously from the Loading scene. An empty save name or M_M_6 starts
 * M_F_1 instead, and M_M_6 also resets Stage to 0. Activation is held back until loading is done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;//ロード

public class LoadSystem : MonoBehaviour {
    AsyncOperation async;
    void Start()
    {
        if (GameObject.Find("Title").GetComponent<TitleLoad>().SceneName == null || GameObject.Find("Title").GetComponent<TitleLoad>().SceneName == string.Empty || GameObject.Find("Title").GetComponent<TitleLoad>().SceneName == "M_M_6")
        {
            if (GameObject.Find("Title").GetComponent<TitleLoad>().SceneName == "M_M_6")
            {
                GameObject.Find("Title").GetComponent<TitleLoad>().Stage = 0;
            }
            async = SceneManager.LoadSceneAsync("M_F_1", LoadSceneMode.Single);
        }
        else
        {
            async = SceneManager.LoadSceneAsync(GameObject.Find("Title").GetComponent<TitleLoad>().SceneName, LoadSceneMode.Single);
        }
        // With activation off, Unity stops progress at 0.9, which is why Update checks for 0.9 and
        // not 1.
        async.allowSceneActivation = false;
    }

    void Update()
    {
        if(async.progress >= 0.9f)
        {
            async.allowSceneActivation = true;
        }
    }
}
