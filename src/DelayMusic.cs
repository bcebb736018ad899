/*
 * Starts this object's AudioSource 20 seconds after the component starts, by running Start as a
 * coroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class DelayMusic : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(20);
        audio.Play();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
