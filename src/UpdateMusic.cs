using UnityEngine;

/// <summary>
/// On the music volume slider: takes the value that the slider sends, keeps it, stores it in
/// PlayerPrefs and tells VolumeSave on "Scripts" to read it (GetMusic), which sets the music.
/// </summary>
[System.Serializable]
public class UpdateMusic : MonoBehaviour
{
	public float volume;

	public virtual void OnSliderChange (float value) {
		volume = value;
		PlayerPrefs.SetFloat("MusicVolume", volume);
		PlayerPrefs.Save();
		GameObject.Find("Scripts").SendMessage("GetMusic");
	}
}
