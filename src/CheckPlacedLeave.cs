/*
 * When the scene loads, opens the stairs if the shared "Gems" component already has allGems and
 * all eight placed flags set to true. It plays the three step animations and activates the stair
 * sound object. It repeats the final check of ActivateStairs.Touch, but runs once, with no delay
 * and no "Trigger" message.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CheckPlacedLeave : MonoBehaviour
{
    public GameObject stairssound;

    public GameObject step1;

    public GameObject step2;

    public GameObject step3;

    /// <summary>
    /// Overwritten in Start by a lookup of the object named "Scripts".
    /// </summary>
    public GameObject scripts;

    public virtual void Start()
    {
        scripts = GameObject.Find("Scripts");
        // All nine conditions must hold. If one placed flag is still false, for example gem5p, the
        // stairs stay closed here, because this check runs only in Start.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "allGems"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem1p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem2p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem3p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem4p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem5p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem6p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem7p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem8p"), true))
        {
            step1.animation.Play();
            step2.animation.Play();
            step3.animation.Play();
            // Unlike the Touch path, nothing is sent to the sound object, so only its own
            // activation behaviour runs.
            stairssound.SetActive(true);
        }
    }

    public virtual void Main()
    {
    }

}
