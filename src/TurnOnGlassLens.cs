/*
 * Pressing G toggles the "ScreenOverlay" effect, plays the "Snap" animation and flips the renderer
 * of every object tagged "Secret".
 */
using UnityEngine;

[System.Serializable]
public class TurnOnGlassLens : MonoBehaviour
{
    public bool on;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("g"))
        {
            ((Behaviour)GetComponent("ScreenOverlay")).enabled = !((Behaviour)GetComponent("ScreenOverlay")).enabled;
            GetComponent<Animation>().Play("Snap");
            GameObject[] secrets = GameObject.FindGameObjectsWithTag("Secret");
            // Each renderer is inverted rather than set from on, so a Secret that starts out of
            // step with on stays out of step.
            on = !on;
            foreach (GameObject secret in secrets)
            {
                secret.GetComponent<Renderer>().enabled = !secret.GetComponent<Renderer>().enabled;
            }
        }
    }
}
