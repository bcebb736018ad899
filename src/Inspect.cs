/*
 * Rotates this object while the left mouse button is held, provided the InspectNew component
 * reports `canMove`. During the drag, the player's movement and camera components are turned off.
 * Mouse deltas, scaled by the sensitivities, spin the object about the reference camera's up and
 * right axes, so a drag acts relative to the view. Releasing the button turns movement and camera
 * back on.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class Inspect : MonoBehaviour
{
    /// <summary>
    /// Degrees of rotation per unit of mouse axis input; both default to 15.
    /// </summary>
    public float sensitivityX;
    public float sensitivityY;
    public GameObject stopMove;
    public GameObject stopCam;
    public Transform referenceCamera;

    public Inspect()
    {
        sensitivityX = 15;
        sensitivityY = 15;
    }

    public virtual void Start()
    {
        stopMove = GameObject.Find("Player");
        stopCam = GameObject.Find("FPSCamera");
		
        // Without an assigned camera it falls back to the main camera. If none exists, only this
        // component is removed, and the GameObject stays.
        if(!referenceCamera)
        {
            if(!Camera.main)
            {
                Debug.LogError("No Camera with 'Main Camera' as its tag was found. Please either assign a Camera to this script, or change a Camera's tag to 'Main Camera'.");
                Destroy(this);
            }
            else
            {
                referenceCamera = Camera.main.transform;
            }
        }
    }

    public virtual void Update()
    {
        Component inspectNew = GetComponent("InspectNew");
        // canMove is read from InspectNew on the same object; if that component is missing,
        // GetComponent returns null and rotation needs it.
        if(Input.GetMouseButton(0) && RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(inspectNew, "canMove")))
        {
            float mouseX = Input.GetAxis("Mouse X") * sensitivityX;
            float mouseY = Input.GetAxis("Mouse Y") * sensitivityY;
			
            // 15 degrees of mouse input becomes about 0.26 radians.
            transform.RotateAroundLocal(referenceCamera.up, -Mathf.Deg2Rad * mouseX);
            transform.RotateAroundLocal(referenceCamera.right, Mathf.Deg2Rad * mouseY);
            // Disabled again on every frame of the drag, not only on the first one.
            RuntimeServices.SetProperty(stopMove.GetComponent("vp_FPController"), "enabled", false);
            RuntimeServices.SetProperty(stopCam.GetComponent("vp_FPCamera"), "enabled", false);
        }
		
        // Re-enables both components on release, even if canMove was false and the drag was never
        // allowed.
        if(Input.GetMouseButtonUp(0))
        {
            RuntimeServices.SetProperty(stopMove.GetComponent("vp_FPController"), "enabled", true);
            RuntimeServices.SetProperty(stopCam.GetComponent("vp_FPCamera"), "enabled", true);
        }
    }
}
