/*
 * Shows the average frame rate on this object's UILabel and refreshes it once per `updateInterval`
 * seconds, 0.5 by default. Each frame adds its own rate to a running sum and counts the frame.
 * When the interval runs out, the label shows the average and all three counters reset.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class FPS : MonoBehaviour
{
    public float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;

    public FPS()
    {
        updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        timeleft = updateInterval;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds its instantaneous rate, scaled by timeScale. Example: frames of 0.02 s
        // at timeScale 1 add 50 each, so 25 frames over 0.5 s average 50 and the label shows
        // "50.00".
        accum += Time.timeScale / Time.deltaTime;
        frames++;

        // The label keeps its last value until the interval has fully elapsed.
        if(0 < timeleft)
        {
            return;
        }

        RuntimeServices.SetProperty(gameObject.GetComponent("UILabel"), "text", (accum / frames).ToString("f2"));

        timeleft = updateInterval;
        accum = 0;
        frames = 0;
    }
}
