/*
 * Ties this object to one of eight gem slots kept on the shared "Gems" component of the "Scripts"
 * object. The whatGemN flags choose the slot: Touch needs gemN to be true before it sets the
 * matching gemNp. Start restores the look of a slot whose gemNp is already set when the scene
 * loads. After handling its own slot, Touch checks allGems and all eight gemNp flags, and when
 * they all hold it plays the three step animations and then the stair sound. Touch waits partway
 * through, so it must run as a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ActivateStairs : MonoBehaviour
{
    /// <summary>
    /// Start overwrites this with a lookup of the object named "Scripts", so Start must run before
    /// Touch.
    /// </summary>
    public GameObject scripts;

    /// <summary>
    /// Shown when this slot's gem is placed, both on load and in Touch.
    /// </summary>
    public GameObject relic;

    public GameObject step1;

    public GameObject step2;

    public GameObject step3;

    /// <summary>
    /// Hidden and the collider disabled in the same step, so a placed slot stops reacting through
    /// this object's collider.
    /// </summary>
    public GameObject text;

    public AudioClip soundOpen;

    /// <summary>
    /// Needs a "FadeCam" component; Touch enables it and calls its Start by name.
    /// </summary>
    public GameObject playerCam;

    /// <summary>
    /// Each whatGemN picks the gemN/gemNp pair this object reads and writes. If several are set,
    /// each matching block runs, and they repeat the same relic, collider and text changes.
    /// </summary>
    public bool whatGem1;

    public bool whatGem2;

    public bool whatGem3;

    public bool whatGem4;

    public bool whatGem5;

    public bool whatGem6;

    public bool whatGem7;

    public bool whatGem8;

    /// <summary>
    /// Activated and sent a "Trigger" message after the stairs open; SendMessage with default
    /// options logs an error if no component on it receives Trigger.
    /// </summary>
    public GameObject stairssound;

    /// <summary>
    /// Restores a placed slot on scene load. For each selected slot whose gemNp is already true, it
    /// shows the relic and hides the text and collider, but does not run the fade.
    /// </summary>
    public virtual void Start()
    {
        scripts = GameObject.Find("Scripts");
        // Example: with whatGem3 set and gem3p true, only the third block passes; every other
        // block still reads its property but fails on its flag.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem1p"), true) && whatGem1)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem2p"), true) && whatGem2)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem3p"), true) && whatGem3)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem4p"), true) && whatGem4)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem5p"), true) && whatGem5)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem6p"), true) && whatGem6)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem7p"), true) && whatGem7)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem8p"), true) && whatGem8)
        {
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
        }
    }

    /// <summary>
    /// Places this slot's gem if gemN is set. It sets gemNp, shows the relic, hides the text and
    /// collider, and restarts FadeCam. Then, whether or not a gem was placed in this call, it tests
    /// whether every slot is filled.
    /// </summary>
    public virtual IEnumerator Touch()
    {
        // whatGem1 is tested first, so the Gems property is only looked up when this object stands
        // for slot 1.
        if (whatGem1 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem1"), true))
        {
            // Setting gem1p is what lets Start restore this slot on a later load, and it is one of
            // the flags the final check below reads.
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem1p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            // FadeCam is enabled first and then its Start method is invoked by name, so that
            // method runs again even if the component had already started.
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        if (whatGem2 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem2"), true))
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem2p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        if (whatGem3 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem3"), true))
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem3p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        if (whatGem4 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem4"), true))
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem4p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        if (whatGem5 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem5"), true))
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem5p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        if (whatGem6 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem6"), true))
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem6p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        if (whatGem7 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem7"), true))
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem7p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        if (whatGem8 && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem8"), true))
        {
            Boo.Lang.Runtime.RuntimeServices.SetProperty(scripts.GetComponent("Gems"), "gem8p", true);
            relic.SetActive(true);
            collider.enabled = false;
            text.SetActive(false);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            UnityScript.Lang.UnityRuntimeServices.Invoke(playerCam.GetComponent("FadeCam"), "Start", new object[] {
                    }, typeof(MonoBehaviour));
        }
        // Re-checked on every call, so the stairs open on the Touch that places the last gem.
        // Example: with slots 1 to 7 placed and allGems true, touching the slot-8 object with gem8
        // set sets gem8p, and this test passes in the same call. Any later Touch on any slot
        // object also passes it and replays the animations.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "allGems"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem1p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem2p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem3p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem4p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem5p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem6p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem7p"), true) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "gem8p"), true))
        {
            step1.animation.Play();
            step2.animation.Play();
            step3.animation.Play();
            // Here FadeCam is only enabled; its Start is not invoked as it is in the placement
            // blocks.
            Boo.Lang.Runtime.RuntimeServices.SetProperty(playerCam.GetComponent("FadeCam"), "enabled", true);
            // The stair sound starts 0.4 seconds after the step animations begin. This wait only
            // takes effect when Touch runs as a coroutine.
            yield return new WaitForSeconds(0.4f);
            stairssound.SetActive(true);
            stairssound.SendMessage("Trigger");
        }
    }

    public virtual void Main()
    {
    }

}
