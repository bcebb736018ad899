/*
 * Waits for this object's audio to stop. It then turns on the music object, sets hasStarted on the
 * "HasStarted" component of "Scripts", and removes itself.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CheckIfPlayedFirst : MonoBehaviour
{
    public GameObject music;

    public GameObject scripts;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Checked every frame; if the AudioSource is not playing on the first frame, this runs at
        // once.
        if (!audio.isPlaying)
        {
            music.SetActive(true);
            scripts = GameObject.Find("Scripts");
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("HasStarted"), "hasStarted", true);
            Destroy(this);
        }
    }

    public virtual void Main()
    {
    }

}
