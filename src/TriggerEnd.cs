/*
 * Runs a timed ending when an object named "Player" enters this trigger. It freezes the player's
 * camera and controller, starts a fade and a sound, and silences the cached audio sources. It then
 * swaps to a second camera, removes several scene objects, signals "greyCam" and reloads scene 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerEnd : MonoBehaviour
{
    public GameObject player;
    public GameObject camera1;
    public GameObject camera2;
    public GameObject camera3;
    public GameObject staticCam;
    public GameObject sound;
    public GameObject peter;
    public GameObject hud;
    public GameObject me;
    public GameObject vortex;
    public GameObject vortextarget;
    private AudioSource[] audioSources;

    public virtual void Start()
    {
        hud = GameObject.Find("HUD");
        // This list is built once here, so only sources that exist and are active when Start runs
        // get stopped later.
        audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Player")
        {
            ((Behaviour)camera1.GetComponent("vp_FPCamera")).enabled = false;
            ((Behaviour)player.GetComponent("vp_FPController")).enabled = false;
            ((Behaviour)camera1.GetComponent("fadeend")).enabled = true;
            sound.SetActive(true);
            foreach (AudioSource audioS in audioSources)
            {
                audioS.Stop();
            }

            // The delays add up to 5 + 20 + 4 + 10 = 39 seconds between entering the trigger and
            // the reload.
            yield return new WaitForSeconds(5);
            player.SetActive(false);
            camera2.SetActive(true);
            yield return new WaitForSeconds(20);
            Destroy(camera3);
            Destroy(peter);
            Destroy(hud);
            yield return new WaitForSeconds(4);
            GameObject.Find("greyCam").SendMessage("Trigger");
            yield return new WaitForSeconds(10);
            Destroy(GameObject.Find("UIRoot"));
            Application.LoadLevel(0);
        }
    }
}
