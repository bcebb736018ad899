/*
 * A coroutine that waits five seconds after start, activates the cam and ui objects, then waits
 * five more seconds and loads scene index 1.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class WARningor : MonoBehaviour
{
	public GameObject cam;

	public GameObject ui;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(5);
		cam.SetActive(true);
		ui.SetActive(true);
		yield return new WaitForSeconds(5);
		// Loading the new scene replaces the current one.
		Application.LoadLevel(1);
	}

	public virtual void OnDestroy()
	{
	}

	public virtual void Main()
	{
	}
}
