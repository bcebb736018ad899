/*
 * Polls keys and joystick buttons every frame. Y or button 3 sends Save to the Scripts object and
 * shows Saved. X or button 2 resets time and audio, destroys the Scripts, UIRoot, UIRootSubtitles
 * and Narrative objects and loads scene 1. B or button 1 quits.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour
{
	public GameObject ngui;
	public GameObject subtitles;
	
	public GameObject save;

	// Use this for initialization
	public virtual void Start () {
		
		AudioSource[] allAudio = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(Input.GetKeyUp(KeyCode.Y) || (Input.GetKeyDown(KeyCode.JoystickButton3)))
		{
			GameObject.Find ("Scripts").SendMessage("Save");
			save.GetComponent<UILabel>().text = "Saved";
		}
		
	
		if(Input.GetKey(KeyCode.X) || (Input.GetKeyDown(KeyCode.JoystickButton2)))
		{
			// Time.timeScale is global and survives a scene load, so it is reset to 1 before
			// leaving.
			Time.timeScale = 1;
			
			Destroy (GameObject.Find ("Scripts"));
			
			ngui = GameObject.Find ("UIRoot");
			subtitles = GameObject.Find ("UIRootSubtitles");
			GameObject narrative = GameObject.Find ("Narrative");
			
			Destroy (narrative);
			Destroy (ngui);
			Destroy (subtitles);
			AudioListener.pause = false;
			Application.LoadLevel(1);
		}
		
		if(Input.GetKey(KeyCode.B) || (Input.GetKeyDown(KeyCode.JoystickButton1)))
		{
			Time.timeScale = 1;
			Application.Quit ();
		}
	
	}
}
