/*
 * Continue button for a saved survival game. On click it reads the saved scene index from
 * PlayerPrefs and copies the saved ammo and skins into the static cGameData fields, which
 * g_Objectives reads in the loaded scene. With no save it sets Error, and OnGUI then draws a red
 * label until ErrorTimer runs out.
 */
using UnityEngine;

[System.Serializable]
public class g_ContinueSurvival : MonoBehaviour {

public GameObject Wall;
public GameObject LoadingScreen;
public GUIStyle CountDownStyle ;
public bool Error=false;
public float ErrorTimer = 3;
	
	 public float ratiox;
	 public float ratioy;
	 public float orgx;
	 public float texty;




public virtual void Start (){
	Wall = GameObject.Find("Menu Wall");
	
	CountDownStyle.normal.textColor = Color.red;
	CountDownStyle.fontSize= 40;
	CountDownStyle.fontStyle = FontStyle.Bold;
	
	orgx = Screen.width/2;
	texty = Screen.height;
	if(Screen.width> 480 && Screen.height> 320){
	// Screen.width/480 is integer division. At 1280x720 it gives 2*0.2 = 0.4, and 720/320 likewise
	// gives 0.4; the font becomes 40+(int)(50*0.4) = 60. At 480x320 or below, the ratios stay 0
	// and the font stays 40.
	ratiox = (Screen.width/480) * 0.2f;
	ratioy = (Screen.height/320) * 0.2f;
	CountDownStyle.fontSize= 40 + (int)(50*ratiox);
	}
}

public virtual void  OnMouseUp (){
	// GetInt returns 0 for a missing key, and scene 0 is the one the in-game quit button loads, so
	// 0 counts as no save.
	if(PlayerPrefs.GetInt("CurentScene") >0)
	{
		Wall.audio.Play();
		
		cGameData.cCurentMode = "Survival";
		cGameData.cSurvivalMode = "Continue";
		cGameData.cAmmoCount = PlayerPrefs.GetInt("AmmoCount");
		cGameData.cSkinsCount = PlayerPrefs.GetInt("SkinsCount");
		
		
		GameObject.Find("Menu Wall").SendMessage("CloseBanners");
		
		Application.LoadLevel(PlayerPrefs.GetInt("CurentScene"));
		LoadingScreen.SetActive(true);
	}else
		Error = true;
}


public virtual void  OnGUI (){
	if(Error==true)
		DisplayError();
}

/// <summary>
/// Shown for about 3 seconds, counted in repaints, then the timer resets for the next error.
/// </summary>
public virtual void  DisplayError (){
	if(Event.current.type == EventType.Repaint)
		ErrorTimer-=Time.deltaTime;
	var sJustError = "No saved game found!";
	
	// At 1280x720 this places the label at x = 640-80-64 = 496 and y = 720-40-56 = 624.
	var text_rect = new Rect (orgx-80 - 160*ratiox, texty -40-140*ratioy , 250, 30);
	GUI.Label(text_rect,sJustError,CountDownStyle);
	if(ErrorTimer >=0)
	{
	}else {
	Error = false;
	ErrorTimer = 3;
	}
}

public virtual void Main (){
}
}
