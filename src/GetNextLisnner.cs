using UnityEngine;

/// <summary>
/// Holds a KeyGetter but does nothing each frame.
/// </summary>
public class GetNextLisnner : MonoBehaviour {

    private KeyGetter keygetter;

    // Use this for initialization
    void Awake()
    {
        keygetter = GetComponent<KeyGetter>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
