/*
 * Moves a seconds, minutes and hours triple between the Saveload component on this object and the
 * TimerCam component on the Timer object, holding it in three int fields. LoadTime fills the
 * fields from Saveload, SendToTimer pushes them to TimerCam, and SaveTime pulls them from TimerCam
 * and writes them to Saveload. To restore a saved time, LoadTime must run before SendToTimer.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UpdateTime : MonoBehaviour
{
	public int secs;

	public int mins;

	public int hours;

	public virtual void Start()
	{
	}

	public virtual void LoadTime()
	{
		// Each read looks the component up again and unboxes the untyped value to int.
		secs = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "secs"));
		mins = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "mins"));
		hours = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "hours"));
	}

	public virtual void SendToTimer()
	{
		RuntimeServices.SetProperty(GameObject.Find("Timer").GetComponent("TimerCam"), "seconds", secs);
		RuntimeServices.SetProperty(GameObject.Find("Timer").GetComponent("TimerCam"), "minutes", mins);
		RuntimeServices.SetProperty(GameObject.Find("Timer").GetComponent("TimerCam"), "hours", hours);
	}

	public virtual void SaveTime()
	{
		// The fields are refreshed from the timer first, so Saveload receives the timer's current
		// values, not earlier cached ones.
		secs = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(GameObject.Find("Timer").GetComponent("TimerCam"), "seconds"));
		mins = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(GameObject.Find("Timer").GetComponent("TimerCam"), "minutes"));
		hours = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(GameObject.Find("Timer").GetComponent("TimerCam"), "hours"));
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "secs", secs);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "mins", mins);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "hours", hours);
	}

	public virtual void Main()
	{
	}
}
