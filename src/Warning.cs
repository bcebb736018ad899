/*
 * Destroys its own GameObject five seconds after start, and activates cam and ui when it is
 * destroyed.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Warning : MonoBehaviour
{
	public GameObject cam;

	public GameObject ui;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(5);
		MonoBehaviour.Destroy(gameObject);
	}

	public virtual void OnDestroy()
	{
		// This runs whenever the object is destroyed, not only when the timer ends.
		cam.SetActive(true);
		ui.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
