using UnityEngine;

public class Inventory : MonoBehaviour {


public bool
	gotRope,
    gotPowder,
    gotLighter
;




	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}



	/// <summary>
	/// Only ever sets the flag; nothing here clears it again.
	/// </summary>
	public virtual void  GetRope (){
	        gotRope = true;
    }

	public virtual void Main(){
	}
}
