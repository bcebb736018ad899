using UnityEngine;

/// <summary>
/// On "Timer": the play time, counted while its level runs. UpdateTime reads and sets seconds,
/// minutes and hours by name.
/// </summary>
[System.Serializable]
public class TimerCam : MonoBehaviour
{
	public int
		seconds,
		minutes,
		hours;

	private float
		elapsed;

	public virtual void Update () {
		elapsed += Time.deltaTime;
		while (elapsed >= 1)
		{
			elapsed -= 1;
			seconds++;
			if (seconds == 60)
			{
				seconds = 0;
				minutes++;
			}
			if (minutes == 60)
			{
				minutes = 0;
				hours++;
			}
		}
	}
}
