/*
 * Shows the fire and fire sound objects, then disables this object's own collider.
 */
using UnityEngine;

public class LightFire : MonoBehaviour {

public GameObject
    fire,
    fireSound;


	public virtual void  Start (){}


	public virtual void  FireOn (){
	        fire.SetActive(true);
        fireSound.SetActive(true);
        collider.enabled = false;

    }

	public virtual void Main(){}
}
