using UnityEngine;

/// <summary>
/// Receives PlayGame on its own object (NewGame.New, NarrativeDoor, Saveload.Load) and loads the
/// level that this object names: the game level from the menu, the place behind a door.
/// </summary>
[System.Serializable]
public class PlayLevel : MonoBehaviour
{
	public int level;

	public virtual void PlayGame () {
		Application.LoadLevel(level);
	}
}
