/*
 * Sets this object's AudioSource volume from voiceVol on the "VolumeSave" component of the
 * "Scripts" object. It does this at start and again whenever ChangeSound is called.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ChangeVoiceVolume : MonoBehaviour
{
    public virtual void Start()
    {
        gameObject.audio.volume = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityEngine.GameObject.Find("Scripts").GetComponent("VolumeSave"), "voiceVol"));
    }

    public virtual void ChangeSound()
    {
        // Takes no argument; it re-reads voiceVol each time it is called.
        gameObject.audio.volume = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityEngine.GameObject.Find("Scripts").GetComponent("VolumeSave"), "voiceVol"));
    }

    public virtual void Main()
    {
    }

}
