/*
 * Copies the `hasStarted` flag between this component and the Saveload component on the same
 * GameObject, in either direction. UpdateStarted pushes it to Saveload; UpdateStartedFromLoad
 * pulls it back. IfStart reads the field from the "Scripts" object.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class HasStarted : MonoBehaviour
{
    public bool hasStarted;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    /// <summary>
    /// Overwrites Saveload's value with whatever this field holds, including false.
    /// </summary>
    public virtual void UpdateStarted()
    {
        RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "hasStarted", hasStarted);
    }

    public virtual void UpdateStartedFromLoad()
    {
        hasStarted = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "hasStarted"));
    }
}
