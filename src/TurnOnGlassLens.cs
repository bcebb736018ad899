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
            GameObject[] s = null;
            s = GameObject.FindGameObjectsWithTag("Secret");
            on = !on;
            {
                int i = 0, count = s.Length;
                for (; i < count; ++i)
                {
                    var u = s[i];
                    u.GetComponent<Renderer>().enabled = !u.GetComponent<Renderer>().enabled;
                }
            }
        }
    }
}
