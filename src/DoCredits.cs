/*
 * Opens and closes the credits panel: each call to Open flips `creditsOn`, and it hides the
 * options panel when the credits appear.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class DoCredits : MonoBehaviour
{
    public GameObject credits;
    public GameObject options;
    public bool creditsOn;
		
    public virtual void Start()
    {
		
    }
	
    public virtual void Update()
    {
	
    }
	
    public virtual void Open()
    {
        creditsOn = !creditsOn;

        if(creditsOn)
        {
            credits.SetActive(true);
            options.SetActive(false);
        }
			
        // Closing only hides credits; options stays inactive until something else reactivates it.
        if(!creditsOn)
        {
            credits.SetActive(false);
        }
    }
}
