/*
 * Holds nine flags that keep their Inspector values until UpdateFromLoadLocals copies each one
 * from the Saveload component on the object named Scripts.
 */
using UnityEngine;

public class LocalsRem : MonoBehaviour {

	// Local bools to make the logic easier, checked from GameObject.Find("Scripts").

	public bool
		local1,
		local2,
		local3,
		local4,
		local5,
		local6,
		local7,
		local8,
		local9
	;

	public virtual void  Start (){
	}


	public virtual void  UpdateFromLoadLocals (){
	       // Each line repeats the lookup; if Scripts or its Saveload is absent, this first access
	       // fails and no flag is updated.
	       local1 = GameObject.Find("Scripts").GetComponent<Saveload>().local1;
       local2 = GameObject.Find("Scripts").GetComponent<Saveload>().local2;
       local3 = GameObject.Find("Scripts").GetComponent<Saveload>().local3;
       local4 = GameObject.Find("Scripts").GetComponent<Saveload>().local4;
       local5 = GameObject.Find("Scripts").GetComponent<Saveload>().local5;
       local6 = GameObject.Find("Scripts").GetComponent<Saveload>().local6;
       local7 = GameObject.Find("Scripts").GetComponent<Saveload>().local7;
       local8 = GameObject.Find("Scripts").GetComponent<Saveload>().local8;
       local9 = GameObject.Find("Scripts").GetComponent<Saveload>().local9;
   }

	public virtual void Main(){}
}
