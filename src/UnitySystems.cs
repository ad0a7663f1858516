/*
 * Caps the frame rate at 40 and forces garbage collection every 30th frame, about every 0.75 s.
 */
using UnityEngine;
using System;

public class UnitySystems : MonoBehaviour {
    private void Awake()
    {
        Application.targetFrameRate = 40;
    }
    void Start()
    {

    }

    void Update()
    {
        if(Time.frameCount%30 == 0 )
        {
            GC.Collect();
        }
    }
}
