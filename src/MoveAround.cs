using UnityEngine;

public class MoveAround : MonoBehaviour {


	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
	public virtual void Main(){}
}
