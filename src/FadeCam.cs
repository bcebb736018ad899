using UnityEngine;

/// <summary>
/// A camera fade: while it runs, the cover's alpha moves from "from" to "to" over fadeTime
/// seconds. Start begins it, so turning it on starts it and calling Start again replays it
/// (PickUpGem, ActivateStairs). The cover shows only while the component is enabled.
/// </summary>
[System.Serializable]
public class FadeCam : MonoBehaviour
{
	public float fadeTime;
	public float from;
	public float to;
	public float alpha;

	private float timer;

	public FadeCam()
	{
		fadeTime = 2f;
		from = 1f;
		to = 0f;
	}

	public virtual void Start () {
		timer = 0;
		alpha = from;
	}

	public virtual void Update () {
		timer += Time.deltaTime;
		alpha = Mathf.Lerp(from, to, timer / fadeTime);
	}
}
