/*
 * Switches from the pause menu to the shop panel, except in TimeAttack mode, where the click does
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class inGame_Shop_Btn : MonoBehaviour {
public GameObject GUI_Menu;
public GameObject GUI_Shop;

	// Use this for initialization
public virtual void Start (){
}

public virtual void  Update (){
}

public virtual void  OnMouseUp (){
	if(cGameData.cCurentMode=="TimeAttack")
		return;
	
	GUI_Menu.SetActive(false);
	GUI_Shop.SetActive(true);
}

public virtual void Main (){
}
}
