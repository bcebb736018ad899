using UnityEngine;

[System.Serializable]
public class OpenOptions : MonoBehaviour
{
	
	public GameObject options;
	public GameObject credits;
	
	public bool optionsOn;
	// Use this for initialization
	
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Toggles the options panel; opening it always hides credits, closing leaves credits as they
	/// are.
	/// </summary>
	public virtual void Open() {
	
		optionsOn = !optionsOn;
		
		if(optionsOn)
			{
				options.SetActive(true);
				credits.SetActive(false);
			}
		if(!optionsOn)
			{
				options.SetActive(false);
			}
	
	}
}
