/*
 * Switches from the pause menu to the travel panel, except in TimeAttack mode, where the click
 * does nothing.
 */
using UnityEngine;

[System.Serializable]
public class inGame_Travel_Btn : MonoBehaviour {
public GameObject GUI_Menu;
public GameObject GUI_Travel;

	// Use this for initialization
public virtual void Start (){
}

public virtual void  Update (){
}

public virtual void  OnMouseUp (){
	if(cGameData.cCurentMode=="TimeAttack")
		return;
	
	GUI_Menu.SetActive(false);
	GUI_Travel.SetActive(true);
}

public virtual void Main (){
}
}
