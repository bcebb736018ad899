/*
 * Every two seconds draws a number from 0 to 49. On 1 it enables the TvFilters_TV_Videoflip filter
 * and plays sound at the VolumeSave music volume; on 2 or more it disables the filter; on 0 it
 * leaves the filter as it was.
 */
using UnityEngine;

[System.Serializable]
public class RandomFrameVCR : MonoBehaviour
{
	public int random;
	
	public AudioClip sound;

	// Use this for initialization
	public virtual void Start () {
	InvokeRepeating("Frames", 0, 2);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void Frames() {
		random = UnityEngine.Random.Range(0, 50);
		if(random == 1)
		{
			((Behaviour)gameObject.GetComponent("TvFilters_TV_Videoflip")).enabled = true;
			audio.PlayOneShot(sound, GameObject.Find ("Scripts").GetComponent<VolumeSave>().musicVol);
		}
		if(random > 1)
		{
			((Behaviour)gameObject.GetComponent("TvFilters_TV_Videoflip")).enabled = false;
		}
	}
	
}
