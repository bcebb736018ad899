/*
 * Has no behaviour of its own: both Start and Update are empty, so attaching it changes nothing.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class EnableriftRead : MonoBehaviour
{
    public virtual void Start()
    {
		
    }
	
    public virtual void Update()
    {
	
    }
}
