/*
 * In-game shop buttons that spend skins, whose count is the static Ammo_Pickup.SKINS. Each button
 * shows a pressed texture for 0.2 s, then either applies the purchase and refreshes the skins
 * label or sets Buy_Error. While Buy_Error is set, OnGUI draws a red message for about three
 * seconds. Ammo exists only as the text of the g_AmmoText label, which is parsed, changed and
 * written back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class g_Shop : MonoBehaviour {

private GameObject ShopUI;
private GameObject PC_Controller;
private GameObject GUI_Ammo_text;
public GameObject Game_Menu;
public GameObject DoubleSkins;
public GameObject UnlimitedBulets;
public GUIStyle CountDownStyle ;
public bool Buy_Error = false;
public float ErrorTimer = 3;
public Texture2D txGeneral;
public Texture2D txBack;
public Texture2D txBuyBullets;
public Texture2D txUnlimitedBullets;
public Texture2D txDoubleSkins;
	
	 public float ratiox;
	 public float ratioy;
	 public float orgx;
	 public float texty;


public virtual void  Start (){
	// These lookups run once, and GameObject.Find returns only active objects, so all three must
	// be active when Start runs.
	PC_Controller = GameObject.Find("PC FPS");
	ShopUI = GameObject.Find ("g_Shop");
	GUI_Ammo_text = GameObject.Find ("g_AmmoText");
	Buy_Error = false;
	CountDownStyle.normal.textColor = Color.red;
	CountDownStyle.fontSize= 40;
	CountDownStyle.fontStyle = FontStyle.Bold;
	
	orgx = Screen.width/2;
	texty = Screen.height;
	if(Screen.width> 480 && Screen.height> 320){
	ratiox = (Screen.width/480) * 0.2f;
	ratioy = (Screen.height/320) * 0.2f;
	CountDownStyle.fontSize= 40 + (int)(50*ratiox);
	}
}



public virtual IEnumerator OnMouseUp (){
	if(gameObject.name=="btn_Back")
	{
		ShopUI.guiTexture.texture = txBack;
		yield return new WaitForSeconds(0.2f);
		ShopUI.SetActive(false);
		Game_Menu.SetActive(true);
		ShopUI.guiTexture.texture = txGeneral;
	}
	
	else if(gameObject.name=="btn_BuyBullets"){
		ShopUI.guiTexture.texture = txBuyBullets;
		yield return new WaitForSeconds(0.2f);
		// One skin buys five ammo. For example, 3 skins and a label of "10" become 2 skins and
		// "15"; int.Parse throws if the label is not a number.
		if(Ammo_Pickup.SKINS >= 1){
			PC_Controller.audio.Play();
			Ammo_Pickup.SKINS -=1;
			GameObject.Find ("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();
			int CurrentAmmo = int.Parse(GUI_Ammo_text.guiText.text);
			CurrentAmmo +=5;
			GUI_Ammo_text.guiText.text = CurrentAmmo.ToString();
		}
		else
			Buy_Error = true;
		ShopUI.guiTexture.texture = txGeneral;
	}
	else if(gameObject.name=="btn_DoubleSkins"){
		ShopUI.guiTexture.texture = txDoubleSkins;
		yield return new WaitForSeconds(0.2f);
		// Costs 7 skins. It activates the power object and sends setTimer 60, which
		// srv_PowerActive turns into a 60-second countdown.
		if(Ammo_Pickup.SKINS >= 7){
			Ammo_Pickup.SKINS -=7;
			GameObject.Find ("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();
			DoubleSkins.SetActive(true);
			DoubleSkins.SendMessage("setTimer",60f);
			PC_Controller.audio.Play();
		}
		else
			Buy_Error = true;
		ShopUI.guiTexture.texture = txGeneral;
	}
	else if(gameObject.name=="btn_UnlimitedBullets"){
		ShopUI.guiTexture.texture = txUnlimitedBullets;
		yield return new WaitForSeconds(0.2f);
		// Costs 5 skins and starts the same 60-second countdown on the unlimited-bullets object.
		if(Ammo_Pickup.SKINS >= 5){
			Ammo_Pickup.SKINS -=5;
			GameObject.Find ("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();
			UnlimitedBulets.SetActive(true);
			UnlimitedBulets.SendMessage("setTimer",60f);
			PC_Controller.audio.Play();
		}
		else
			Buy_Error = true;
		
		ShopUI.guiTexture.texture = txGeneral;
	}
}

public virtual void  OnGUI (){
	if(Buy_Error==true)
		DisplayError();
}

/// <summary>
/// Called from OnGUI, which can run several times a frame, so the 3-second countdown runs on the
/// repaint alone.
/// </summary>
public virtual void  DisplayError (){
	if(Event.current.type == EventType.Repaint)
		ErrorTimer-=Time.deltaTime;
	var sJustError = "Insufficient Skins!";
	
	// At 1280x720 (orgx 640, ratiox 0.4, ratioy 0.4), the label lands at x = 640-125-100 = 415 and
	// y = 720-40-56 = 624.
	var text_rect = new Rect (orgx-125 - 250*ratiox, texty -40-140*ratioy , 250, 30);
	GUI.Label(text_rect,sJustError,CountDownStyle);
	if(ErrorTimer >=0)
	{
	}else {
	Buy_Error = false;
	ErrorTimer = 3;
	}
}

public virtual void Main (){
}
}
