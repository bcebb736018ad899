/*
 * Raises `frost` by `rate` once per second, from the start, up to a cap of 0.6. Every frame it
 * pushes the current value to the FrostEffect component on `playerCam`. Once the cap is reached,
 * each further tick sends Trigger to this object.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class IncreaseFrost : MonoBehaviour
{
    public GameObject playerCam;
    public float rate;
    public float frost;
		
    public virtual void Start()
    {
        InvokeRepeating("AddFrost", 0, 1);
    }
	
    public virtual void Update()
    {
        RuntimeServices.SetProperty(playerCam.GetComponent("FrostEffect"), "FrostAmount", frost);
    }

    public virtual void AddFrost()
    {
        if(0.6f > frost)
        {
            // Min stops overshoot. Example: frost 0.5 and rate 0.25 gives 0.6, not 0.75.
            frost = Mathf.Min(frost + rate, 0.6f);
        }
		
        // The exact comparison works because Min returns 0.6f itself. Trigger is sent again on
        // every later tick, and never if rate is 0.
        if(frost == 0.6f)
        {
            gameObject.SendMessage("Trigger");
        }
    }
}
