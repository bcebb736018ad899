using UnityEngine;

/// <summary>
/// On the field of view slider: takes the value that the slider sends, keeps it, stores it in
/// PlayerPrefs and tells FOVSave on "Scripts" to read it (GetFOV) and to apply the stored settings to its
/// camera (Change). The slider sends degrees.
/// </summary>
[System.Serializable]
public class UpdateFOV : MonoBehaviour
{
	public float fov;

	public virtual void OnSliderChange (float value) {
		fov = value;
		PlayerPrefs.SetFloat("FOV", fov);
		PlayerPrefs.Save();
		GameObject.Find("Scripts").SendMessage("GetFOV");
		GameObject.Find("Scripts").SendMessage("Change");
	}
}
