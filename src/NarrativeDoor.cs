/*
 * When an object named Player enters this trigger, sends PlayGame on this object, waits a second,
 * and then hands its track to the NarrativeManager on the Narrative object: it queues the track
 * while that manager's AudioSource is playing, otherwise it starts the track's subtitles and
 * switches its own collider off.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NarrativeDoor : MonoBehaviour
{
	public GameObject narrative;
	public int track;
	
	// Use this for initialization
	public virtual void Start () {
		narrative = GameObject.Find ("Narrative");
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider col) {
		//only when player touches doors	
		if(col.gameObject.name == "Player"){
			
		gameObject.SendMessage("PlayGame");
		yield return new WaitForSeconds(1);
		
		// The check is on the manager's AudioSource, not its playing flag, so subtitles shown with
		// no audio running count as idle here.
		if(narrative.GetComponent<NarrativeManager>().audio.isPlaying == true)
			{
			narrative.GetComponent<NarrativeManager>().nextTrack = track;
			
			gameObject.SendMessage("PlayGame");
			
			}
			else if(narrative.GetComponent<NarrativeManager>().audio.isPlaying == false)
			{
			narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",track);
			
			collider.enabled = false;
			}
		}
	}
}
