/*
 * In Start, checks the "Scripts" object's HasStarted flag. If it is true, the player becomes
 * active and the intro camera and text are destroyed; otherwise nothing changes.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class IfStart : MonoBehaviour
{
    public GameObject firstCam;
    public GameObject firstText;
    public GameObject player;
		
    public virtual void Start()
    {
        // The test is against true only, so a false flag leaves firstCam, firstText and player as
        // they were set up in the scene.
        if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("HasStarted"), "hasStarted"), true))
        {
            player.active = true;
            Destroy(firstCam);
            Destroy(firstText);
        }
    }
    public virtual void Update()
    {

    }
}
