/*
 * Makes this object follow the mouse each frame, with x set to the mouse x and y set 50 above the
 * mouse y in screen pixels; z is kept.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class Help : MonoBehaviour
{
    public virtual void Start()
    {
		
    }
	
    public virtual void Update()
    {
        Vector3 mousePos = Input.mousePosition;
		
        // Transform.position returns a copy, so each axis is changed on a local copy and written
        // back. Example: mouse at (200, 100) puts the object at x 200, y 150.
        Vector3 positionX = transform.position;
        positionX.x = mousePos.x;
        transform.position = positionX;
        Vector3 position = transform.position;
        position.y = mousePos.y + 50;
        transform.position = position;
    }
}
