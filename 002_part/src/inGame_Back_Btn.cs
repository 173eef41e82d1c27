/*
 * Closes the pause menu, travel and shop panels and switches back from the PC controller to the
 * mobile controller. It then passes the ammo shown on the g_AmmoText label to the mobile
 * controller through BuyAmmo, which carries shop purchases into play.
 */
using UnityEngine;

[System.Serializable]
public class inGame_Back_Btn : MonoBehaviour {
public GameObject inGameMenu;
public GameObject GUI_Travel;
public GameObject GUI_Shop;
public GameObject MobileController;
public GameObject PCControler;
public GameObject Buttons;

	// Use this for initialization
public virtual void Start (){
}

public virtual void  Update (){
}

public virtual void  OnMouseUp (){
	inGameMenu.SetActive(false);
	GUI_Travel.SetActive(false);
	GUI_Shop.SetActive(false);
	PCControler.SetActive(false);
	Buttons.SetActive(false);
	MobileController.SetActive(true);
	
	setShopChanges();
}

public virtual void  setShopChanges (){
	
	// The label is the only place the shop stores ammo, so it must hold a plain integer or
	// int.Parse throws.
	int  CurrentAmmo = int.Parse(GameObject.Find("g_AmmoText").guiText.text);
	MobileController.SendMessage("BuyAmmo", CurrentAmmo);
}

public virtual void Main (){
}
}
