using UnityEngine;

[System.Serializable]
public class PlayerPosition : MonoBehaviour
{

	public Vector3 playerPositionOutside;
	public float x;
	public float y;
	public float z;
	
	public PlayerPosition()
	{
	
	}
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {}
	
	// Revert Pos to last position when you left - unless changed e.g. changed floor!	
	
	public virtual void RevertPos() {
		
		// find player, set location to playerPositionOutside
		GameObject.Find ("Player").transform.position = playerPositionOutside;
	
	}
	
	// Loading from File
	public virtual void UpdatePositionFromLoad() {
	
	
			x = GetComponent<Saveload>().ppx; //get from file
			y = GetComponent<Saveload>().ppy; //get from file
			z = GetComponent<Saveload>().ppz; //get from file	
			
		playerPositionOutside = new Vector3(x, y, z);
	}
	
	/// <summary>
	/// Copies playerPositionOutside into Saveload fields; writing the file is left to Saveload.
	/// </summary>
	public virtual void SendPositionToSave()
	{
	x = playerPositionOutside.x;
	y = playerPositionOutside.y;
	z = playerPositionOutside.z;
	
	GetComponent<Saveload>().ppx = x;
	GetComponent<Saveload>().ppy = y;
	GetComponent<Saveload>().ppz = z;
	}
}
