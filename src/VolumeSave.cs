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

	/// <summary>
	/// Only keys already in PlayerPrefs are loaded; otherwise the inspector value stays.
	/// </summary>
	public virtual void Start()
	{
		GameObject[] gameObjectArray;
		GameObject[] gameObjectArray1;
		// musicVol is assigned before the messages go out, and SendMessage runs the receivers
		// immediately.
		if (PlayerPrefs.HasKey("MusicVolume"))
		{
			musicVol = PlayerPrefs.GetFloat("MusicVolume");
			gameObjectArray = new GameObject[] {};
			gameObjectArray = GameObject.FindGameObjectsWithTag("Music");
			GameObject[] gameObjectArray2 = gameObjectArray;
			int num = 0;
			int length = gameObjectArray2.Length;
			checked
			{
				while (num < length)
				{
					gameObjectArray2[num].SendMessage("ChangeSound");
					num++;
				}
			}
		}
		if (PlayerPrefs.HasKey("SoundVolume"))
		{
			soundVol = PlayerPrefs.GetFloat("SoundVolume");
			gameObjectArray1 = new GameObject[] {};
			gameObjectArray1 = GameObject.FindGameObjectsWithTag("SFX");
			GameObject[] gameObjectArray3 = gameObjectArray1;
			int num1 = 0;
			int length1 = gameObjectArray3.Length;
			checked
			{
				while (num1 < length1)
				{
					gameObjectArray3[num1].SendMessage("ChangeSound");
					num1++;
				}
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void GetMusic()
	{
		musicVol = RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(musicObjectGet.GetComponent("UpdateMusic"), "volume"));
		// Only one Music-tagged object is notified here, and with none in the scene this call
		// throws.
		GameObject.FindWithTag("Music").SendMessage("ChangeSound");
	}

	public virtual void GetSound()
	{
		// soundObjectGet must be assigned and must carry an UpdateSound component.
		soundVol = RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(soundObjectGet.GetComponent("UpdateSound"), "volume"));
		GameObject[] gameObjectArray = null;
		gameObjectArray = GameObject.FindGameObjectsWithTag("SFX");
		GameObject[] gameObjectArray1 = gameObjectArray;
		checked
		{
			// With no SFX-tagged objects, nothing is notified.
			for (int num = 0; num < gameObjectArray1.Length; num++)
			{
				GameObject gameObject = gameObjectArray1[num];
				gameObject.SendMessage("ChangeSound");
			}
		}
	}

	public virtual void Main()
	{
	}
}
