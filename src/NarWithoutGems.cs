/*
 * Plays one of two subtitle tracks on the Narrative object's NarrativeManager when the Player
 * enters the trigger, choosing trackhas once Got has set the flag and tracknot before that, and
 * passing moreSub and subNum along.
 */
using UnityEngine;

// Script is used to trigger narrrem if we don't have the gem...
public class NarWithoutGems : MonoBehaviour {

	public GameObject
		narrative;

	public int
		trackhas,
		tracknot;

	public GameObject
		scripts;

	public bool
		got;

	public bool
		moreSub;

	public int
		subNum;

	public virtual void  Start (){
		narrative = GameObject.Find("Narrative");
		scripts = GameObject.Find("Scripts");
	}

	public virtual void Got (){
		got = true;
	}

	public virtual void OnTriggerEnter (Collider col){
		if(col.gameObject.name=="Player"){

			if(got == true){
				narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",trackhas);
				narrative.GetComponent<NarrativeManager>().moreSub = moreSub;
				narrative.GetComponent<NarrativeManager>().subNum = subNum;
				// Only the trackhas path disables the collider, so the tracknot line replays on
				// every entry until Got is called.
				collider.enabled = false;
			}

			if(got == false){
				narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",tracknot);
				narrative.GetComponent<NarrativeManager>().moreSub = moreSub;
				narrative.GetComponent<NarrativeManager>().subNum = subNum;
			}
		}

	}

	/// <summary>
	/// Plays the trackhas path without a collision; before Got it does nothing.
	/// </summary>
	public virtual void Trigger (){
		if(got == true){
			narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",trackhas);
			narrative.GetComponent<NarrativeManager>().moreSub = moreSub;
			narrative.GetComponent<NarrativeManager>().subNum = subNum;
			collider.enabled = false;
		}
	}
	public virtual void Main(){}
}
