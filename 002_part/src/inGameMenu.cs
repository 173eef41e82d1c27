/*
 * Opens the pause menu on click, but only when no objectives, menu, travel or shop panel is
 * showing. It swaps the mobile controller for the PC controller, shows the buttons, and picks the
 * backdrop by whether the static mode is Survival.
 */
using UnityEngine;

[System.Serializable]
public class inGameMenu : MonoBehaviour {

public GameObject GUI_Menu;
public GameObject GUI_Travel;
public GameObject GUI_Shop;
public GameObject GUI_Objectives;
public GameObject Mobile_Controller;
public GameObject PC_Controler;
public GameObject Buttons;
public GameObject[] ButtonsArr;
public Texture2D texureSRVL;
public Texture2D texureTimeAttack;
public bool ButtonsSet = false;

public virtual void  Start (){
	ButtonsSet = false;
}


public virtual void  OnMouseUp (){
	
	if(!GUI_Objectives.active && !GUI_Menu.active && !GUI_Travel.active && !GUI_Shop.active  ){
		GUI_Menu.SetActive(true);
		Mobile_Controller.SetActive(false);
		PC_Controler.SetActive(true);
		Buttons.SetActive(true);
		
		if(cGameData.cCurentMode == "Survival")
			GUI_Menu.guiTexture.texture = texureSRVL;
		else
			GUI_Menu.guiTexture.texture = texureTimeAttack;
	}
}

public virtual void  setButtons (){

}

public virtual void Main (){
}
}
