/*
 * Turns this object once toward `cam` in Start; Update is empty, so it does not follow later
 * movement.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class FollowCam : MonoBehaviour
{
    public Transform cam;
	
    public virtual void Start()
    {
        transform.LookAt(cam);
    }
	
    public virtual void Update()
    {

    }
}
