/*
 * Starts a NarrativeManager track by three routes: a Player entering this trigger, a Trigger
 * message, or a Triggern message. Each route records track as nextTrack while subtitles are
 * playing and otherwise sends PlaySubtitles. The first two routes also pass moreSub and subNum,
 * and only the trigger route disables its collider afterwards, so it fires a track once.
 */
using UnityEngine;

[System.Serializable]
public class NarrativeTrigger : MonoBehaviour
{
	public GameObject narrative;
	public int track;
	public int waitTime;
	
	public bool moreSub;
	public int subNum;

	// Use this for initialization
	public virtual void Start () {
	narrative = GameObject.Find ("Narrative");
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter(Collider col) {
		//only when player touches doors	
		if(col.gameObject.name == "Player"){
		if(narrative.GetComponent<NarrativeManager>().playing == true)
			{
			narrative.GetComponent<NarrativeManager>().nextTrack = track;
			}
			if(narrative.GetComponent<NarrativeManager>().playing == false)
			{
			narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",track);
			narrative.GetComponent<NarrativeManager>().moreSub = moreSub;
			narrative.GetComponent<NarrativeManager>().subNum = subNum;
			
			collider.enabled = false;
			}
		}

	}
	
	public virtual void Trigger() {
	
	// The manager is looked up again here, so Trigger does not depend on Start having filled
	// narrative.
	narrative = GameObject.Find ("Narrative");
			
			if(narrative.GetComponent<NarrativeManager>().playing == true)
			{
			narrative.GetComponent<NarrativeManager>().nextTrack = track;
			}
			if(narrative.GetComponent<NarrativeManager>().playing == false)
			{
			narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",track);
			narrative.GetComponent<NarrativeManager>().moreSub = moreSub;
			narrative.GetComponent<NarrativeManager>().subNum = subNum;
			}
	}
	
	/// <summary>
	/// moreSub and subNum on the manager are left unchanged, so whatever an earlier caller set is
	/// reused.
	/// </summary>
	public virtual void Triggern() {
			if(narrative.GetComponent<NarrativeManager>().playing == true)
			{
			narrative.GetComponent<NarrativeManager>().nextTrack = track;
			}
			if(narrative.GetComponent<NarrativeManager>().playing == false)
			{
			narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",track);
			}
		}

}
