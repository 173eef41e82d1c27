/*
 * Quits to scene 0, first saving a survival run. The scene index, skins and ammo go from the HUD
 * labels into cGameData and PlayerPrefs, where g_ContinueSurvival reads them back. It also sets
 * cMainMenu_Ads to 1 before loading.
 */
using UnityEngine;

[System.Serializable]
public class inGame_Quit_Btn : MonoBehaviour {
public GameObject inGameMenu;
public GameObject MobileController;
public GameObject PCControler;
public GameObject Buttons;
public GameObject LoadingGUI;

	// Use this for initialization
public virtual void Start (){
}

public virtual void  Update (){
}

public virtual void  OnMouseUp (){	
	if(cGameData.cCurentMode=="Survival")
	SaveData();
	inGameMenu.SetActive(false);
	MobileController.SetActive(false);
	Buttons.SetActive(false);
	PCControler.SetActive(true);
	LoadingGUI.SetActive(true);
	PlayerPrefs.SetInt("cMainMenu_Ads",1);
	Application.LoadLevel(0);
}

public virtual void  SaveData (){
	// The current level index is saved, so quitting from any level other than scene 0 leaves a
	// nonzero value that the continue button accepts.
	cGameData.cCurentScene = Application.loadedLevel;
	cGameData.cSkinsCount = int.Parse(GameObject.Find("g_SkinsText").guiText.text);
	cGameData.cAmmoCount = int.Parse(GameObject.Find("g_AmmoText").guiText.text);
	
	PlayerPrefs.SetInt("CurentScene", cGameData.cCurentScene);
	PlayerPrefs.SetInt("AmmoCount",cGameData.cAmmoCount);
	PlayerPrefs.SetInt("SkinsCount",cGameData.cSkinsCount);
}

public virtual void Main (){
}
}
