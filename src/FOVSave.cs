/*
 * Holds the camera's field of view and its bloom and sun-shaft settings, and stores them in
 * PlayerPrefs under the keys "FOV", "Bloom" and "Sun". Start only reads the FOV value into `fov`.
 * Change applies the stored values to `camera1`. The two Switch methods flip an effect, write 1 or
 * 0 to the matching key and save at once.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class FOVSave : MonoBehaviour
{
    public float fov;
    public bool bloom;
    public bool sunShafts;
    public GameObject camera1;
    public GameObject fovObjectGet;
		
    /// <summary>
    /// Falls back to 60 when no FOV key exists, but does not apply the value to the camera; Change
    /// does that.
    /// </summary>
    public virtual void Start()
    {
        if(PlayerPrefs.HasKey("FOV"))
        {
            fov = PlayerPrefs.GetFloat("FOV");
        }
			
        if(!PlayerPrefs.HasKey("FOV"))
        {
            fov = 60;
        }
    }
	
    /// <summary>
    /// A missing FOV key leaves the camera's current field of view unchanged. A Bloom or Sun key
    /// can only turn its effect off: a stored 1 leaves the component as it is.
    /// </summary>
    public virtual void Change()
    {
        if(PlayerPrefs.HasKey("FOV"))
        {
            fov = PlayerPrefs.GetFloat("FOV");
            camera1.camera.fieldOfView = fov;
        }
			
        if(PlayerPrefs.HasKey("Bloom"))
        {
            if(PlayerPrefs.GetInt("Bloom") == 0)
            {
                // Bloom and BloomAndLensFlares are always switched together, here and in
                // SwitchBloom.
                RuntimeServices.SetProperty(camera1.GetComponent("Bloom"), "enabled", false);
                RuntimeServices.SetProperty(camera1.GetComponent("BloomAndLensFlares"), "enabled", false);
            }
        }
			
        if(PlayerPrefs.HasKey("Sun"))
        {
            if(PlayerPrefs.GetInt("Sun") == 0)
            {
                RuntimeServices.SetProperty(camera1.GetComponent("SunShafts"), "enabled", false);
            }
        }
    }

    /// <summary>
    /// Copies the fov value from the UpdateFOV component on fovObjectGet into this field only. The
    /// camera and PlayerPrefs stay untouched until Change runs.
    /// </summary>
    public virtual void GetFOV()
    {
        fov = RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(fovObjectGet.GetComponent("UpdateFOV"), "fov"));
    }
		
    /// <summary>
    /// The toggle starts from the field, not from PlayerPrefs. With bloom false, the first call
    /// turns both components on and stores 1.
    /// </summary>
    public virtual void SwitchBloom()
    {
        bloom = !bloom;

        if(bloom)
        {
            RuntimeServices.SetProperty(camera1.GetComponent("Bloom"), "enabled", true);
            RuntimeServices.SetProperty(camera1.GetComponent("BloomAndLensFlares"), "enabled", true);
            PlayerPrefs.SetInt("Bloom", 1);
        }
				
        if(!bloom)
        {
            RuntimeServices.SetProperty(camera1.GetComponent("Bloom"), "enabled", false);
            RuntimeServices.SetProperty(camera1.GetComponent("BloomAndLensFlares"), "enabled", false);
            PlayerPrefs.SetInt("Bloom", 0);
        }
			
        // Writes PlayerPrefs to disk immediately, so the choice survives a crash or a forced quit.
        PlayerPrefs.Save();
    }
		
    public virtual void SwitchSunShafts()
    {
        sunShafts = !sunShafts;

        if(sunShafts)
        {
            RuntimeServices.SetProperty(camera1.GetComponent("SunShafts"), "enabled", true);
            PlayerPrefs.SetInt("Sun", 1);
        }
				
        if(!sunShafts)
        {
            RuntimeServices.SetProperty(camera1.GetComponent("SunShafts"), "enabled", false);
            PlayerPrefs.SetInt("Sun", 0);
        }
			
        PlayerPrefs.Save();
    }
}
