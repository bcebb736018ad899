/*
 * Shows the relic total each frame, read from the `count` of the Gems component on the "Scripts"
 * object.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class HowManyRelic : MonoBehaviour
{
    public GameObject scripts;
		
    public virtual void Start()
    {
        scripts = GameObject.Find("Scripts");
    }
	
    public virtual void Update()
    {
        // Example: count 3 gives "Relics: 3 of 8 obtained."; the text is rebuilt every frame even
        // when the count has not changed.
        RuntimeServices.SetProperty(gameObject.GetComponent("UILabel"), "text", "Relics: " + UnityRuntimeServices.GetProperty(scripts.GetComponent("Gems"), "count") + " of 8 obtained.");
    }
}
