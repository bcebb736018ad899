/*
 * Removes this object, hides the `local` object and drives the camera's fadeCamLocal component
 * once `target` comes within `distance` of `localT`. The Saveload component on the "Scripts"
 * object holds nine flags named local1 to local9, and `localNum` picks one of them. Start destroys
 * the object at once if its flag is already true, so a triggered object does not come back. When
 * Update fires the trigger, it sets that same flag through the matching LocalN method and then
 * destroys the object, so it runs only once.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class DissapearOnDistance : MonoBehaviour
{
    /// <summary>
    /// The object whose distance to `localT` is measured each frame; it must be assigned, or Update
    /// throws.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Trigger radius: the trigger fires only when the measured distance is strictly less than
    /// this.
    /// </summary>
    public float distance;
    public Transform localT;
    /// <summary>
    /// Deactivated when the trigger fires; it is a separate object from this one.
    /// </summary>
    public GameObject local;
    public int localNum;
    /// <summary>
    /// Recomputed every frame in Update, so any value set from outside is overwritten.
    /// </summary>
    public float dist;
    public bool localConb;
    /// <summary>
    /// Looked up by name in Start; Update needs its fadeCamLocal component.
    /// </summary>
    public GameObject cam;
    public GameObject localCon;
		
    public virtual void Start()
    {
        // If no object named "FPSCamera" exists, cam stays null and the first trigger in Update
        // will throw.
        cam = GameObject.Find("FPSCamera");
			
        // localNum picks which Saveload localN flag to check; any value outside 1 to 9 matches no
        // branch and the object is never removed here.
        if(localNum == 1)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local1"), true))
            {
                Destroy(gameObject);
            }
				
        if(localNum == 2)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local2"), true))
            {
                Destroy(gameObject);
            }
				
        if(localNum == 3)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local3"), true))
            {
                Destroy(gameObject);
            }
				
        if(localNum == 4)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local4"), true))
            {
                Destroy(gameObject);
            }

        if(localNum == 5)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local5"), true))
            {
                Destroy(gameObject);
            }

        if(localNum == 6)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local6"), true))
            {
                Destroy(gameObject);
            }

        if(localNum == 7)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local7"), true))
            {
                Destroy(gameObject);
            }

        if(localNum == 8)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local8"), true))
            {
                Destroy(gameObject);
            }

        if(localNum == 9)
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local9"), true))
            {
                Destroy(gameObject);
            }
    }
	
    /// <summary>
    /// Example: target 3 units from localT with distance 5 fires the trigger. At exactly 5 apart it
    /// does not fire, because the test is strict.
    /// </summary>
    public virtual void Update()
    {
        dist = Vector3.Distance(target.position, localT.position);
        if(dist < distance)
        {			
            local.SetActive(false);
		
            // Exactly one of these two branches runs. An already enabled fader gets the FadeLocal
            // message. A disabled one is only switched on, because the second test is made after
            // the first one and sees the unchanged state.
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cam.GetComponent("fadeCamLocal"), "enabled"), true))
            {
                cam.SendMessage("FadeLocal");
            }
				
            if(RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cam.GetComponent("fadeCamLocal"), "enabled"), false))
            {
                RuntimeServices.SetProperty(cam.GetComponent("fadeCamLocal"), "enabled", true);
            }
				
            // Records the trigger in the Saveload flag that Start checks, so the next Start of
            // this object removes it immediately.
            if(localNum == 1)
            {
                Local1();
            }
					
            if(localNum == 2)
            {
                Local2();
            }
					
            if(localNum == 3)
            {
                Local3();
            }
					
            if(localNum == 4)
            {
                Local4();
            }

            if(localNum == 5)
            {
                Local5();
            }

            if(localNum == 6)
            {
                Local6();
            }

            if(localNum == 7)
            {
                Local7();
            }

            if(localNum == 8)
            {
                Local8();
            }

            if(localNum == 9)
            {
                Local9();
            }
		
            // Destroy takes effect at the end of the frame, so the remaining steps in this frame
            // have already run and Update is not called again.
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Each LocalN sets only its own flag on the Saveload component of "Scripts"; Local1 to Local9
    /// differ only in the property name.
    /// </summary>
    public virtual void Local1()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local1", true);
    }

    public virtual void Local2()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local2", true);
    }

    public virtual void Local3()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local3", true);
    }

    public virtual void Local4()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local4", true);
    }

    public virtual void Local5()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local5", true);
    }

    public virtual void Local6()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local6", true);
    }

    public virtual void Local7()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local7", true);
    }

    public virtual void Local8()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local8", true);
    }

    public virtual void Local9()
    {
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "local9", true);
    }
}
