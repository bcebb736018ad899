/*
 * Runs a per-frame reading toggle. While reading is true, it zeroes several movement settings on
 * the player's vp_FPController and moves this object to the paperPos pose. When reading is false,
 * it writes fixed values back to those settings and returns the object to originalPos. SwitchRead
 * turns reading on, and releasing the left mouse button or Fire1 turns it off.
 */
using UnityEngine;

[System.Serializable]
public class Read : MonoBehaviour
{

    public GameObject player; //Common objects that neccessary to read should be outputed
    public GameObject cam;

    public Vector2 newVec;

    public bool reading;
    public GameObject paperPos; //Position in which paper sheet will appear
 
    public Vector2 newPlayerPitch;
    public Vector2 newPlayerYaw;
 
    public Transform originalPos;


    public virtual void Start()
    {
	
	// Objects are looked up by scene name when the component starts.
	player = GameObject.Find("Player");
	cam = GameObject.Find("FPSCamera");
	
    }

    public virtual void Update()
    {

        if (reading == true)
        {

            ReadPaper();
         


        }
        // This check runs after ReadPaper, so in the frame where a button release clears reading,
        // StopReading also runs.
        if (reading == false)
        {

            StopReading();
        }

    }

    public virtual void StopReading()
    {



        // Properties are set by name on the component, and these fixed values are written again
        // every frame that reading is false.
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "MotorAcceleration", .1f); //Return parameters to normal
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "MotorBackwardsSpeed", .65f);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "PhysicsGravityModifier", .2f);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "MotorJumpForce", .11f);

        // originalPos must be assigned in the inspector.
        transform.position = originalPos.transform.position;
        transform.rotation = originalPos.transform.rotation;
        transform.localScale = originalPos.transform.localScale;

    }

    public virtual void ReadPaper()
    {


        // Zeroing all four settings stops the player from moving or jumping while the sheet is
        // shown.
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "MotorAcceleration", 0);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "MotorBackwardsSpeed", 0);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "PhysicsGravityModifier", 0);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent("vp_FPController"), "MotorJumpForce", 0);

        transform.position = paperPos.transform.position;
        transform.rotation = paperPos.transform.rotation;
        transform.localScale = paperPos.transform.localScale;

        if (Input.GetMouseButtonUp(0) || Input.GetButtonUp("Fire1"))
        {

		reading = false;
        }//if left mousebutton or Fire1 released, stop reading

    }


    public virtual void SwitchRead()
    {
        // Only the flag changes here; Update applies the pose.
        reading = true;
    }

}
