/*
 * When the Player enters this trigger, switches the music object's audio source to a new clip: if
 * something is playing, it fades down and waits ten seconds first, otherwise the clip starts at
 * once.
 */
using UnityEngine;
using System.Collections;

public class MusicTrigger : MonoBehaviour {

	public GameObject
		music
		;

	public AudioClip
		musicClips
		;

	public bool
		timeToFade;

	public float
		audio1Volume,
		audio2Volume
	;

	public MusicTrigger (){
	audio1Volume = 1;
		}

	public virtual void  Start (){
// Fading starts from the saved music volume, not from the source's current volume.
audio1Volume = GameObject.Find("Scripts").GetComponent<VolumeSave>().musicVol;
	}
	// Update is called once per frame
	public virtual void  Update (){

		if(timeToFade == true)
			fadeOut ();

	}

	public virtual void OnTriggerEnter (Collider col){
		if(col.gameObject.name == "Player"){

			StartCoroutine(PlayMusicTrack());
			collider.enabled = false;
		}
	}

	public virtual IEnumerator PlayMusicTrack (){
		if(music.audio.isPlaying){
			timeToFade = true;
			yield return new WaitForSeconds(10);
			music.audio.Stop ();
			music.audio.clip = musicClips;
			music.audio.volume = GameObject.Find("Scripts").GetComponent<VolumeSave>().musicVol;
			music.audio.Play ();
		}

		// After the faded branch the clip is already playing, so this branch runs only when
		// nothing was playing.
		if(music.audio.isPlaying == false){

			music.audio.clip = musicClips;
			music.audio.Play ();
		}

	}
	// Fades out the first music track...

	public virtual void fadeOut (){
		if(audio1Volume > 0.01f){
			// At 0.1 per second, volume 1 reaches 0.01 in about 9.9 seconds, inside the 10-second
			// wait.
			audio1Volume -= 0.1f * Time.deltaTime;
			music.audio.volume = audio1Volume;
		}
		if(audio1Volume <= 0.01f)
			timeToFade = false;
	}
	public virtual void Main(){}
}
