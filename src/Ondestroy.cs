using UnityEngine;

[System.Serializable]
public class Ondestroy : MonoBehaviour
{
	public GameObject musicManager;

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Turns the music manager back on when this object is destroyed; musicManager must be
	/// assigned.
	/// </summary>
	public virtual void OnDestroy() {
		
		musicManager.SetActive(true);
		
		
	}
}
