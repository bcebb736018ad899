/*
 * Moves the object named "Player" to newPosition when it enters this object's trigger.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Cut : MonoBehaviour
{
    public Vector3 newPosition;

    public virtual void OnTriggerEnter(Collider col)
    {
        // Matches by exact object name, so a renamed player is ignored.
        if (col.gameObject.name == "Player") col.transform.position = newPosition;
    }

    public virtual void Main()
    {
    }

}
