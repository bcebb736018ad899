using UnityEngine;

[System.Serializable]
public class Quit : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Has no effect in the editor.
	/// </summary>
	public virtual void QuitGame() {
		Application.Quit();
		
	}
	
}
