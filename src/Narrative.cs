using UnityEngine;
using System.Collections;

[System.Serializable]
public class Narrative : MonoBehaviour
{
	public GameObject itemText;
	public string text;
	public string hoverText;
	public int secs;
	public GameObject player;
	public GameObject thisPlayerCam;
	public bool doSnap;
	public bool doAnotherScript; //If multiple things are meant to happen e.g. have the item teleport so it's player's face
	public string sendMessage; //Name of the message to send
	public Vector3 newPlayerPos;
	
	public AudioClip click;

	// Use this for initialization
	public virtual void Start () {
	
	itemText = GameObject.Find ("Itemslbl");
	player = GameObject.Find ("Player");
	thisPlayerCam = GameObject.Find ("FPSCamera");

	StartCoroutine(BackupFind());
	}
	
	public virtual IEnumerator BackupFind()
	{
	// BackupFind repeats the lookups from Start so references are filled in even if these objects
	// did not exist yet when Start ran.
	yield return new WaitForSeconds(17); // wait for all objects to appear
	itemText = GameObject.Find ("Itemslbl");
	player = GameObject.Find ("Player");
	thisPlayerCam = GameObject.Find ("FPSCamera");
	}
	// Update is called once per frame
	public virtual void Update () {
	}
	
  /// <summary>
  /// Shows the text for secs seconds, then blanks the label; a second call during the wait is
  /// overwritten when the first one finishes.
  /// </summary>
  public virtual IEnumerator DoText() {
		
		UILabel itemTextn = itemText.GetComponent<UILabel>();
		thisPlayerCam.audio.PlayOneShot(click, 1);
	    itemTextn.text = text;
		// do we snap?
		if(doSnap == true)
			{
			thisPlayerCam.animation.Play("Snap");
			thisPlayerCam.audio.Stop ();
			thisPlayerCam.audio.Play ();
			}
		// do we call the other script?
		if(doAnotherScript == true)
		{
		// SendMessage targets this same GameObject, so the named method must exist on one of its
		// components.
		SendMessage(sendMessage);
		}
		yield return new WaitForSeconds(secs);
		// A single space rather than an empty string is written to clear the label.
		itemTextn.text = " ";
	}

	/// <summary>
	/// Moves the player only when doSnap is set; otherwise it does nothing.
	/// </summary>
	public virtual void Move()
	{
	if(doSnap == true)
		{
		thisPlayerCam.animation.Play("Snap");
		player.transform.position = newPlayerPos;
		thisPlayerCam.audio.Stop ();
		thisPlayerCam.audio.Play ();
		}
	}

}
