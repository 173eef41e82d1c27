/*
 * Checks the saved settings at startup, writes defaults back for any value out of range, and
 * applies the texture limit.
 */
using UnityEngine;

[System.Serializable]
public class ApplySettings : MonoBehaviour{
	public virtual void Start(){
		int TextureQ=PlayerPrefs.GetInt("cTexureQuality");
		int Quality=PlayerPrefs.GetInt("cQuality");
		int Sensitivity=PlayerPrefs.GetInt("cSensitivity");
		// GetInt returns 0 for a missing key, so a first run takes these defaults. Valid
		// sensitivity is 1 to 10.
		if (((Sensitivity<=0.0) || (Sensitivity>=11.0))) {
			Sensitivity=3;
			PlayerPrefs.SetInt("cSensitivity",3);
		}
		if (((TextureQ<=0.0) || (TextureQ>=3.0))) {
			TextureQ=2;
			PlayerPrefs.SetInt("cTexureQuality",TextureQ);
		}
		if (((Quality<=0.0) || (Quality>=11.0))) {
			PlayerPrefs.SetInt("cQuality",5);
		}
		// TextureQ is 1 or 2 here, so textures drop to half or quarter resolution.
		QualitySettings.masterTextureLimit=TextureQ;
	}
}
