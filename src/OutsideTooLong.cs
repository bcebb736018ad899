using UnityEngine;

[System.Serializable]
public class OutsideTooLong : MonoBehaviour // as the name suggests
{
	
	public int timer;
	public int maxTime;
	
	public OutsideTooLong()
	{
	}
	// Use this for initialization
	public virtual void Start () {
	InvokeRepeating("Time", 0, 1);
	}
	
	/// <summary>
	/// Counts seconds; after more than maxTime ticks it fires Triggern once, then destroys itself.
	/// </summary>
	public virtual void Time() {
	timer++;
		if (timer > maxTime)
		{
			gameObject.SendMessage("Triggern");
			
			// only ever want to do this ONCE at that particular point in time rather than every time
			Destroy(gameObject);
		}
	}
}
