/*
 * Plays the animations of three step objects once the "Gems" component on the scene object named
 * "Scripts" reports allGems as true.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ActivatePillar : MonoBehaviour
{
    public GameObject scripts;

    public GameObject step1;

    public GameObject step2;

    public GameObject step3;

    public virtual void Start()
    {
        scripts = GameObject.Find("Scripts");
    }

    public virtual void Update()
    {
    }

    public virtual void CheckGems()
    {
        // Relies on Start having already found "Scripts"; allGems is looked up by name at run time
        // and compared with true.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "allGems"), true))
        {
            step1.animation.Play();
            step2.animation.Play();
            step3.animation.Play();
        }
    }

    public virtual void Main()
    {
    }

}
