/*
 * Shows entries of subtitles on a UILabel over a backing UITexture, each for time seconds.
 * PlaySubtitles shows a track once, using playedTrack to skip repeats, then ends or, if moreSub is
 * set, hands over to PlayAdditional. PlayAdditional shows the following entries and then sends
 * UpdateScriptsNarr to the Scripts object. CheckTracks runs every second and blanks the label and
 * backing whenever playing is false.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NarrativeManager : MonoBehaviour
{
	public int time;
	public bool playing;
	
	public string[] subtitles;
	
	public int nextTrack;
	public int originalTrack; //Tells us which track we were on originally
	
	public GameObject subtitlesText;
	public GameObject subBack;
	
	
	public int subNum;

	public bool[] playedTrack;
	
	public bool moreSub;
	
	
	// Use this for initialization
	public virtual void Start () {
	InvokeRepeating("CheckTracks", 0, 1);
	
	subtitlesText = GameObject.Find ("Subtitles");
	subBack = GameObject.Find ("SubBack");
	}
	
	public virtual void CheckTracks()
			{
				if(playing == false)
				{
				subtitlesText.GetComponent<UILabel>().text = " ";
				subBack.GetComponent<UITexture>().enabled = false;
				}
			}
	
public virtual IEnumerator PlaySubtitles(int subtitlesNum) {
		subtitlesText = GameObject.Find ("Subtitles");
		subBack = GameObject.Find ("SubBack");
	// subtitlesNum indexes both subtitles and playedTrack, so both arrays must be longer than the
	// largest track number sent.
	if (playedTrack[subtitlesNum] == false){
		//grab subtitles from array
		//number in brackets tells us which track in the array
		originalTrack = subtitlesNum;
		playing = true;
			subBack.GetComponent<UITexture>().enabled = true;
			subtitlesText.GetComponent<UILabel>().text = subtitles[subtitlesNum];
		
		yield return new WaitForSeconds(time);
		
		
		if(moreSub)
			{
			StartCoroutine(PlayAdditional());
			}
		if(moreSub == false)
			{
			playing = false;
			playedTrack[originalTrack] = true;
			}
		}
	}
	
	public virtual IEnumerator PlayAdditional()
	{
		// Example: originalTrack 4 and subNum 3 show entries 5 and 6 and mark them played; a
		// subNum of 1 or less shows none.
		for (int i = 1; i < subNum; i++)
		{
			subtitlesText.GetComponent<UILabel>().text = subtitles[originalTrack + i];
			playedTrack[originalTrack + i] = true;
			yield return new WaitForSeconds(time);
		}
		
		moreSub = false;
		playing = false;
		playedTrack[originalTrack] = true;
		
		GameObject.Find ("Scripts").SendMessage("UpdateScriptsNarr");
	}
		
	public virtual void MoreSub() {
	moreSub = true;
	}

}
