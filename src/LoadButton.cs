/*
 * Forwards a Load request as a Load message to the assigned scripts object.
 */
using UnityEngine;

public class LoadButton : MonoBehaviour {

public GameObject
scripts;


	public virtual void  Start (){	
	}

	public virtual void Load () {

		scripts.SendMessage ("Load");
	}

	public virtual void Main(){}
}
