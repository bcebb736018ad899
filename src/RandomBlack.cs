using UnityEngine;

[System.Serializable]
public class RandomBlack : MonoBehaviour
{

	public int random;
	
	public AudioClip sound;
	
	

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// Range with int bounds excludes 5, giving 0 to 4.
		random = UnityEngine.Random.Range(0, 5);
		
		Frames();
	}
	
	/// <summary>
	/// Hides on 1 and shows on 2 to 4; a 0 keeps the previous state, so about one frame in five
	/// blinks off.
	/// </summary>
	public virtual void Frames() {
		if(random == 1)
			{
				gameObject.renderer.enabled = false;
			}
		if(random > 1)
			{
				gameObject.renderer.enabled = true;
			}
	}
	
	
	
}
