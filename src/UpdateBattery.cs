/*
 * Switches which one of four battery objects is visible: each method hides three objects and then
 * activates one.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateBattery : MonoBehaviour
{
	public GameObject battery0;

	public GameObject battery1;

	public GameObject battery2;

	public GameObject battery3;

	public virtual void Start()
	{
	}

	public virtual void FirstBattery()
	{
		battery3.SetActive(false);
		battery0.SetActive(false);
		battery1.SetActive(false);
		battery2.SetActive(true);
	}

	public virtual void SecondBattery()
	{
		battery0.SetActive(false);
		battery3.SetActive(false);
		battery2.SetActive(false);
		battery1.SetActive(true);
	}

	public virtual void ThirdBattery()
	{
		battery2.SetActive(false);
		battery3.SetActive(false);
		battery1.SetActive(false);
		// The third method shows battery0, so across the three methods the shown object goes from
		// battery2 to battery1 to battery0.
		battery0.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
