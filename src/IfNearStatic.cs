/*
 * Only holds four inspector fields; Start and Update are empty, so nothing reads or changes these
 * values.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class IfNearStatic : MonoBehaviour
{
    public Transform target;
    public GameObject cam;
    public float distance;
    public float scaleFactor;
		
    public virtual void Start()
    {

    }
	
    public virtual void Update()
    {

    }
}
