/*
 * Sends ToNarrs to the object named Scripts when this starts.
 */
using UnityEngine;

public class Linknarrrem : MonoBehaviour {


	public virtual void  Start (){
	GameObject.Find("Scripts").SendMessage("ToNarrs");
	}
	public virtual void Main(){}
}
