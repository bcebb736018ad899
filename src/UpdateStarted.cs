/*
 * At start, reads the hasStarted flag from the Scripts object's HasStarted component; when it is
 * true, disables the cam object's fadestart component and sends AllGems to Scripts.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateStarted : MonoBehaviour
{
	public GameObject player;

	public GameObject cam;

	public GameObject firstcam;

	public GameObject scripts;

	public GameObject writing;

	public GameObject ngui;

	public GameObject music;

	public GameObject firstMusic;

	public virtual void Start()
	{
		scripts = GameObject.Find("Scripts");
		// The flag comes back untyped and ToBool converts it before the test.
		if (RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(scripts.GetComponent("HasStarted"), "hasStarted")))
		{
			RuntimeServices.SetProperty(cam.GetComponent("fadestart"), "enabled", false);
			scripts.SendMessage("AllGems");
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
