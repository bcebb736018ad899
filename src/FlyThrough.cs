/*
 * Free-flying view control: mouse movement turns the object, and the vertical and horizontal input
 * axes move it along its own forward and right directions.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class FlyThrough : MonoBehaviour
{
    public float lookSpeed;

    public float moveSpeed;

    /// <summary>
    /// Accumulated yaw in degrees with no bound. rotationY is clamped to -90..90 so the view cannot
    /// pitch past straight up or down.
    /// </summary>
    public float rotationX;

    public float rotationY;

    public FlyThrough()
    {
        lookSpeed = 15f;
        moveSpeed = 15f;
    }

    public virtual void Update()
    {
        rotationX += UnityEngine.Input.GetAxis("Mouse X") * lookSpeed;
        rotationY += UnityEngine.Input.GetAxis("Mouse Y") * lookSpeed;
        rotationY = UnityEngine.Mathf.Clamp(rotationY, -90, 90);
        transform.localRotation = UnityEngine.Quaternion.AngleAxis(rotationX, UnityEngine.Vector3.up);
        // Yaw around world up is built first, then pitch about the turned left axis. For example,
        // rotationY 30 tilts the view up by 30 degrees.
        transform.localRotation *= UnityEngine.Quaternion.AngleAxis(rotationY, UnityEngine.Vector3.left);
        // Moves moveSpeed units per frame at full axis input.
        transform.position += transform.forward * moveSpeed * UnityEngine.Input.GetAxis("Vertical");
        transform.position += transform.right * moveSpeed * UnityEngine.Input.GetAxis("Horizontal");
    }

    public virtual void Main()
    {
    }

}
