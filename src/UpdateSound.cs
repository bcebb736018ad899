using UnityEngine;

/// <summary>
/// On the sound volume slider: takes the value that the slider sends, keeps it, stores it in
/// PlayerPrefs and tells VolumeSave on "Scripts" to read it (GetSound), which sets the sound effects.
/// </summary>
[System.Serializable]
public class UpdateSound : MonoBehaviour
{
	public float volume;

	public virtual void OnSliderChange (float value) {
		volume = value;
		PlayerPrefs.SetFloat("SoundVolume", volume);
		PlayerPrefs.Save();
		GameObject.Find("Scripts").SendMessage("GetSound");
	}
}
