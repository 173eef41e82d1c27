/*
 * Starts a new Survival game on click. It plays the menu sound, resets cGameData and the saved
 * progress, shows the loading screen, closes banners and loads scene 1.
 */
using UnityEngine;

public class g_StartSurvival : MonoBehaviour {
	
	public GameObject Wall, LoadingScreen;
	
	void Start () {
		// Replaces any Inspector value with the object named Menu Wall.
		Wall = GameObject.Find("Menu Wall");
	}
	
	void OnMouseUp () {
		Wall.audio.Play();
		SetDataNewSurvival();
		LoadingScreen.SetActive(true);
		GameObject.Find("Menu Wall").SendMessage("CloseBanners");		
		Application.LoadLevel(1);
	}

	void SetDataNewSurvival () {
		cGameData.cCurentScene = 1;
		
		cGameData.cAmmoCount = 8;
		cGameData.cSkinsCount = 0;
		
		//Save Init Data
		
		PlayerPrefs.SetInt("CurentScene", cGameData.cCurentScene);
		PlayerPrefs.SetInt("AmmoCount", 8);
		PlayerPrefs.SetInt("SkinsCount", 0);
		
		cGameData.cCurentMode = "Survival";
		cGameData.cSurvivalMode = "New";
	}
}
