/*
 * Runs at level start. It logs the mode and level name by message, shows the how-to texture, and
 * decides between two paths. A continued survival game skips the screen and goes straight to the
 * mobile controller. Otherwise the screen waits with the PC controller active. setDataValues
 * pushes the static cGameData values into the HUD and the mobile controller.
 */
using UnityEngine;

[System.Serializable]
public class g_Objectives : MonoBehaviour {

public Vector2 ButtonLocation;
public GameObject ControlerMobile;
public GameObject ControlerPC;
public GameObject TimeGUI;
public Texture2D texureSRVL;
public Texture2D texureTimeAttack;
public Texture2D texureHowTo;
public Texture2D texureHowToMOGA;
public Texture2D texureHowToShield;


/// <summary>
/// Replaces texureHowTo as well as the shown texture, so a call made before Start still takes
/// effect when Start assigns texureHowTo.
/// </summary>
public virtual void  MogaHowToPlayUI (){
	texureHowTo = texureHowToMOGA;
	this.gameObject.guiTexture.texture = texureHowTo;
}

public virtual void  nVidiaHowToPlayUI (){
	texureHowTo = texureHowToShield;
	this.gameObject.guiTexture.texture = texureHowTo;
}

public virtual void Start (){
	GameObject.Find("Flurry").SendMessage("FlurryLog",cGameData.cCurentMode + " - " + Application.loadedLevelName);
	this.gameObject.guiTexture.texture = texureHowTo;
	if(cGameData.cCurentMode=="Survival" && cGameData.cSurvivalMode == "Continue"){
		ControlerMobile.SetActive(true);
		ControlerPC.SetActive(false);
		this.gameObject.SetActive(false);
		setDataValues();
	}
	else{
		ControlerMobile.SetActive(false);
		ControlerPC.SetActive(true);
	}
}

public virtual void  setDataValues (){
	// An empty mode falls back to TimeAttack with 99 ammo; the skins count is used as stored.
	if(string.IsNullOrEmpty(cGameData.cCurentMode)){
		cGameData.cCurentMode = "TimeAttack";
		cGameData.cAmmoCount = 99;
	}
	Ammo_Pickup.SKINS = cGameData.cSkinsCount;
	GameObject.Find("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();
	ControlerMobile.SendMessage("SetAmmoCount",cGameData.cAmmoCount);
	ControlerMobile.SendMessage("setGameMode",cGameData.cCurentMode);
	// Any mode other than Survival shows the time display.
	if(cGameData.cCurentMode != "Survival")
		TimeGUI.SetActive(true);
}

public virtual void Main (){
}
}
