/*
 * Asks the Scripts object to run SendToTimer once at start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateTimer : MonoBehaviour
{
	public virtual void Start()
	{
		GameObject.Find("Scripts").SendMessage("SendToTimer");
		// Removes only this component and leaves its GameObject in place.
		MonoBehaviour.Destroy(this);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
