/*
 * Runs a shorter ending when "Player" enters the trigger: it turns on a sound object and stops the
 * audio sources cached at Start. It then hides the player, shows a second camera, and 20 seconds
 * later destroys "UIRoot" and "Scripts" before loading scene 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerEndOR : MonoBehaviour
{
    public GameObject player;
    public GameObject camera2;
    public GameObject staticCam;
    public GameObject sound;
    private AudioSource[] audioSources;

    public virtual void Start()
    {
        audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        // The match is by object name, so a player object with any other name never starts the
        // sequence.
        if (col.gameObject.name == "Player")
        {
            sound.SetActive(true);
            foreach (AudioSource audioS in audioSources)
            {
                audioS.Stop();
            }

            player.SetActive(false);
            camera2.SetActive(true);
            yield return new WaitForSeconds(20);
            Destroy(GameObject.Find("UIRoot"));
            Destroy(GameObject.Find("Scripts"));
            Application.LoadLevel(0);
        }
    }
}
