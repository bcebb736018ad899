/*
 * Fades the attached AudioSource from full volume to silence over `fadeTime` seconds, 4 by
 * default, by starting the FadeAudio coroutine in Start. The coroutine updates the volume once per
 * frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class h : MonoBehaviour
{
    public float fadeTime;

    public h()
    {
        fadeTime = 4f;
    }

    public virtual void Start()
    {
        StartCoroutine(FadeAudio(fadeTime, Fade.Out));
    }

    public virtual IEnumerator FadeAudio(float timer, Fade fadeType)
    {
        float start = fadeType == Fade.In ? 0.0f : 1f;
        float end = fadeType == Fade.In ? 1f : 0f;
        float i = 0.0f;
        // Progress per second. Example: timer 4 gives 0.25 per second, so i passes 1 after about 4
        // seconds. Lerp clamps i, so the last frame sets the volume exactly to `end`.
        float step = (1.0f/timer);
		
        // With timer 0, step is infinite, so i jumps past 1 on the first frame and the volume goes
        // straight to `end`.
        while(i <= 1f)
        {
            i += (step * Time.deltaTime);
            audio.volume = Mathf.Lerp(start, end, i);
            yield return null;
        }
    }
}

/// <summary>
/// Only decides the direction of FadeAudio: In fades from 0 to 1, Out from 1 to 0.
/// </summary>
public enum Fade
{
    In,
    Out
}
