/*
 * Every frame copies fov from FOVSave on the Scripts object into RenderingFieldOfView on this
 * object's vp_FPCamera.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateSoundFOV : MonoBehaviour
{
	public GameObject scripts;

	public virtual void Start()
	{
		// Looked up once here, since Update reads it every frame.
		scripts = GameObject.Find("Scripts");
	}

	public virtual void Update()
	{
		RuntimeServices.SetProperty(gameObject.GetComponent("vp_FPCamera"), "RenderingFieldOfView", UnityRuntimeServices.GetProperty(scripts.GetComponent("FOVSave"), "fov"));
	}

	public virtual void Main()
	{
	}
}
