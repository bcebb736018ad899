/*
 * Releases the cursor lock once at start; the remaining methods are empty.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Unlockmouse : MonoBehaviour
{
	public virtual void Start()
	{
		Screen.lockCursor = false;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
