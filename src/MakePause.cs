/*
 * Toggles pause on release of P or joystick button 7, showing the pause menu, freezing game time
 * and pausing all audio, then reversing each step on the next toggle.
 */
using UnityEngine;

public class MakePause : MonoBehaviour {

	public GameObject
		pauseMenu;

	public bool
		paused;

	public GameObject
		save;

	public virtual void  Start (){
	}

	// Update is called once per frame
	public virtual void  Update (){
	    if (Input.GetKeyUp(KeyCode.P) || Input.GetKeyUp(KeyCode.JoystickButton7))
	    {
        paused = !paused;
        // The save caption is reset on every toggle, in both directions.
        save.GetComponent<UILabel>().text = "Y = SAVE";  //reverts the save caption
        Paused();
     }
	}

	public virtual void Paused()
	{
    if (paused)
    {
      pauseMenu.SetActive(true);
      // Update still runs at time scale 0, so the key can unpause.
      Time.timeScale = 0;
      StopSound();
    }
     if (!paused)
     {
     pauseMenu.SetActive(false);
     Time.timeScale = 1;
     StartSound();
     }
 }
 //Pauses audio listener
 	public virtual void StopSound ()
	 {
	   AudioListener.pause = true;
     }

     //Resumes audio listener
 	public virtual void StartSound ()
	 {
	 	 AudioListener.pause = false;
 	}

	public virtual void Main(){}
}
