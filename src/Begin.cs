/*
 * Runs an opening sequence as a coroutine. It triggers oldCam, and after 40 seconds switches to
 * newUI and newCam. Five seconds later it hands over from newCam to subcam.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Begin : MonoBehaviour
{
    public GameObject oldUI;

    public GameObject newUI;

    public GameObject newCam;

    public GameObject oldCam;

    public GameObject logo;

    public GameObject subcam;

    public virtual IEnumerator Start()
    {
        oldCam.SendMessage("Trigger");
        // The two waits add up to 45 seconds from scene start until subcam is active.
        yield return new WaitForSeconds(40);
        newUI.active = true;
        newCam.active = true;
        oldCam.active = false;
        yield return new WaitForSeconds(5);
        newCam.active = false;
        subcam.active = true;
    }

    public virtual void Main()
    {
    }

}
