/*
 * Calls RevertPos on the PlayerPosition component of the Scripts object once at start, then keeps
 * that component informed of where this object is.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdatePosition : MonoBehaviour
{
	public virtual void Start()
	{
		UnityRuntimeServices.Invoke(GameObject.Find("Scripts").GetComponent("PlayerPosition"), "RevertPos", new object[] {}, typeof(MonoBehaviour));
	}

	public virtual void Update()
	{
		// Runs every frame, so the stored value tracks the latest world position.
		RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("PlayerPosition"), "playerPositionOutside", gameObject.transform.position);
	}

	public virtual void Main()
	{
	}
}
