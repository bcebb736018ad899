/*
 * New only sends PlayGame to the components on this same GameObject.
 */
using UnityEngine;

[System.Serializable]
public class NewGame : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start () {
	}
	
	public virtual void New() {
		gameObject.SendMessage("PlayGame");			
	}
	
}
