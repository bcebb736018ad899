/*
 * Keeps music and sound volume levels in public fields. At start it loads them from PlayerPrefs,
 * and later it takes new values from the UpdateMusic and UpdateSound components. After each change
 * it sends ChangeSound to objects tagged Music or SFX.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class VolumeSave : MonoBehaviour
{
	public float musicVol;

	public float soundVol;

	public float voiceVol;

	public GameObject musicObjectGet;

	public GameObject soundObjectGet;

	public virtual void Start()
	{
		// If a key is missing, the field keeps its current value and no ChangeSound is sent.
		if (PlayerPrefs.HasKey("MusicVolume"))
		{
			musicVol = PlayerPrefs.GetFloat("MusicVolume");
			foreach (GameObject music in GameObject.FindGameObjectsWithTag("Music"))
			{
				music.SendMessage("ChangeSound");
			}
		}
		if (PlayerPrefs.HasKey("SoundVolume"))
		{
			soundVol = PlayerPrefs.GetFloat("SoundVolume");
			foreach (GameObject sfx in GameObject.FindGameObjectsWithTag("SFX"))
			{
				sfx.SendMessage("ChangeSound");
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void GetMusic()
	{
		// The volume is read dynamically and unboxed to float before the notification goes out.
		musicVol = RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(musicObjectGet.GetComponent("UpdateMusic"), "volume"));
		GameObject.FindWithTag("Music").SendMessage("ChangeSound");
	}

	public virtual void GetSound()
	{
		soundVol = RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(soundObjectGet.GetComponent("UpdateSound"), "volume"));
		foreach (GameObject sfx in GameObject.FindGameObjectsWithTag("SFX"))
		{
			sfx.SendMessage("ChangeSound");
		}
	}

	public virtual void Main()
	{
	}
}
