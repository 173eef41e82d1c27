using UnityEngine;

/// <summary>
/// Receives on "mobile FPS" what the menus and panels send to the controller. The ammo count lives
/// in Ammo_Pickup.BULLET_AMMO and shows on g_AmmoText.
/// </summary>
[System.Serializable]
public class GUIControler : MonoBehaviour {

public string GameMode;
public bool PowerBullets = false;

public virtual void  setGameMode ( string Mode  ){
	GameMode = Mode;
}

public virtual void  SetAmmoCount ( int Ammo  ){
	Ammo_Pickup.BULLET_AMMO = Ammo;
	GameObject.Find("g_AmmoText").guiText.text = Ammo.ToString();
}

// Replay starts the run again with the given count.
public virtual void  ReStart ( int Ammo  ){
	SetAmmoCount(Ammo);
}

// The shop leaves the bought count on the label, and the in-game menu hands it on when it closes.
public virtual void  BuyAmmo ( int Ammo  ){
	SetAmmoCount(Ammo);
}

public virtual void  setPowerBullets ( int Power  ){
	PowerBullets = Power == 1;
}

// A kill reward is written on the label; the count is taken back from there.
public virtual void  ResetTA_Bullets (){
	Ammo_Pickup.BULLET_AMMO = int.Parse(GameObject.Find("g_AmmoText").guiText.text);
}
}
