/*
 * A collectible gem. On Start it hides its collider, renderer and fog object if the Gems component
 * on the Scripts object already records this gem. Pick sends whichGem as a message to that Gems
 * component, hides the gem, starts Effect and after two seconds sends Trigger on this object.
 * Effect plays this object's audio, starts FadeCam on the player camera and shows the
 * TvFilters_TV_Artefact filter for a while. fadeOut and fadeIn change the volumes of Music-tagged
 * objects one object at a time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PickUpGem : MonoBehaviour
{
	
	/// <summary>
	/// The name of the message sent to Gems in Pick.
	/// </summary>
	public string whichGem;
	/// <summary>
	/// Selects which gemN flag CheckGem reads, from 1 to 8; any other number hides nothing.
	/// </summary>
	public int whichGemNum;
	
	public GameObject playerCam;
	public GameObject fog;
	
	public float tParam;
	public float speed;
	public GameObject helper;
	
	// Use this for initialization
	public virtual void Start () {
	CheckGem();
	}
	
	public virtual IEnumerator Pick() {
	GameObject.Find("Scripts").GetComponent("Gems").SendMessage(whichGem);
	
	// Turning the collider off at once stops further hits on the gem during the two-second wait.
	collider.enabled = false;
	renderer.enabled = false;
	fog.SetActive(false);
	StartCoroutine(Effect());
	yield return new WaitForSeconds(2);
		
		gameObject.SendMessage("Trigger");
	}
	
	public virtual void CheckGem() {
		// if we have this gem, disable collider & renderer
			
		if(whichGemNum == 1)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem1 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		if(whichGemNum == 2)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem2 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		if(whichGemNum == 3)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem3 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		if(whichGemNum == 4)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem4 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		if(whichGemNum == 5)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem5 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		if(whichGemNum == 6)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem6 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		if(whichGemNum == 7)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem7 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		if(whichGemNum == 8)
		{
			if(GameObject.Find("Scripts").GetComponent<Gems>().gem8 == true){
			collider.enabled = false;
			renderer.enabled = false;
			fog.SetActive(false);
			}
		}
		
	}
	
	public virtual IEnumerator Effect() {
	
		audio.Play ();
	
	// A disabled FadeCam is simply enabled; one that is already enabled has its Start method
	// invoked by message instead, so the fade plays again.
	if(((Behaviour)playerCam.GetComponent("FadeCam")).enabled == false)
			{
			((Behaviour)playerCam.GetComponent("FadeCam")).enabled = true;
			}
			else
			{
			playerCam.GetComponent("FadeCam").SendMessage("Start");
			}
	
	((Behaviour)playerCam.GetComponent("TvFilters_TV_Artefact")).enabled = true;
	// The two waits add up to twelve seconds before the artefact filter is switched off.
	yield return new WaitForSeconds(4);
	yield return new WaitForSeconds(8);
	
	// remove VHS effect
	((Behaviour)playerCam.GetComponent("TvFilters_TV_Artefact")).enabled = false;

	
	
	}
	
	/// <summary>
	/// Lowers each music volume in turn by 0.1 a second, a step a frame.
	/// </summary>
	public virtual IEnumerator fadeOut()
	{
	GameObject[] musicObjs;
	
	musicObjs = GameObject.FindGameObjectsWithTag ("Music");

        foreach (GameObject obj in musicObjs) {
            // At 60 frames a second each step removes about 0.0017, so taking one object from 1.0
            // to below 0.1 takes about nine seconds before the next object starts.
            while (obj.audio.volume >= 0.1f) {
                obj.audio.volume -= 0.1f * Time.deltaTime;
                yield return null;
            }
        }
	}
	
	/// <summary>
	/// Raises them the same way; volumes above 0.1 are left untouched.
	/// </summary>
	public virtual IEnumerator fadeIn()
	{
	GameObject[] musicObjs;
	
	musicObjs = GameObject.FindGameObjectsWithTag ("Music");

        foreach (GameObject obj in musicObjs) {
            // From a volume of 0 an object passes 0.1 after about one second at any frame rate,
            // because the step scales with Time.deltaTime.
            while (obj.audio.volume <= 0.1f) {
                obj.audio.volume += 0.1f * Time.deltaTime;
                yield return null;
            }
        }
	}
}
