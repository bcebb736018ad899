/*
 * Keeps this GameObject alive across scene loads by marking it in Start; Update does nothing.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour
{
    public virtual void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
	
    public virtual void Update()
    {
	
    }
}
