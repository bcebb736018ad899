/*
 * Every frame casts a ray from the FPSCamera through the mouse position, reaching up to distance
 * units. When the first collider hit carries thisTag, track is stored as nextTrack if the
 * NarrativeManager is already playing, or else it is started along with this object's moreSub and
 * subNum.
 */
using UnityEngine;

[System.Serializable]
public class NarrativeLookAt : MonoBehaviour
{
	public string thisTag;
	
	public GameObject narrative;
	public int track;
	
	public float distance;

	public GameObject cam;
	
	public bool moreSub;
	public int subNum;
	
	/// <summary>
	/// The 25-unit reach is set in the constructor; a serialized Inspector value replaces it.
	/// </summary>
	public NarrativeLookAt()
	{
	distance = 25;
	}
	
	// Use this for initialization
	public virtual void Start () {
	narrative = GameObject.Find ("Narrative");
	cam = GameObject.Find ("FPSCamera"); // grab camera
	}
	
	// Update is called once per frame
	public virtual void Update () {
	Ray ray = cam.camera.ScreenPointToRay (Input.mousePosition);
	RaycastHit hit = new RaycastHit();
		
		if(Physics.Raycast (ray, out hit, distance))
			{
				// draw ray
				Debug.DrawLine(ray.origin, hit.point);
				
				if(hit.collider.tag == thisTag)
				{
					if(narrative.GetComponent<NarrativeManager>().playing == true)
					{
					narrative.GetComponent<NarrativeManager>().nextTrack = track;
					}
					
					if(narrative.GetComponent<NarrativeManager>().playing == false)
					{
					narrative.GetComponent<NarrativeManager>().SendMessage("PlaySubtitles",track);
					// These are set after the send, and PlaySubtitles reads moreSub only after its
					// wait of time seconds.
					narrative.GetComponent<NarrativeManager>().moreSub = moreSub;
					narrative.GetComponent<NarrativeManager>().subNum = subNum;
					}
				}

			}
	
	}
}
