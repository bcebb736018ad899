using UnityEngine;

[System.Serializable]
public class Playvideo : MonoBehaviour
{
	public GameObject text;
	public string thisText;
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// On release of Fire1 shows the text object and hides this one, so it reacts once.
		if (Input.GetButtonUp("Fire1"))
		{
			text.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
