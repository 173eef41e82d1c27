/*
 * Keeps the session's shot and kill statistics in static fields that other scripts update. Each
 * copy resets them on Awake and sizes its own text. The ammo display also picks its HUD texture by
 * game mode.
 */
using UnityEngine;

[System.Serializable]
public class AmmoCount : MonoBehaviour{
	public GameObject GUI_Target;
	public Texture2D texureSRVL;
	public Texture2D texureTimeAttack;
	public static float TotalShoots;
	public static float AnimalsKilled;
	public static int SkinsColleced;
	public static float Accuracy;
	public static int LongestDistanceKill;
	public static int TA_Score;
	public bool isAmmoGUI;
	public virtual void Awake(){
		// Font size grows in whole steps of the width over 480: a width of 960 gives 960/480 = 2,
		// so ratiox is 0.4 and the size is 22 + 10 = 32.
		if ((Screen.width>480 && Screen.height>320)) {
			float ratiox=((Screen.width / 480) * 0.2f);
			gameObject.guiText.fontSize=(int)(22 + (25f * ratiox));
		}
		GetComponent<GUIText>().text=Ammo_Pickup.BULLET_AMMO.ToString();
		TA_Score=0;
		TotalShoots=0;
		AnimalsKilled=0;
		SkinsColleced=0;
		Accuracy=0;
		LongestDistanceKill=0;
	}
	public virtual void incTotalShoots(){
		TotalShoots+=1;
	}
	public virtual void Start(){
		if (!isAmmoGUI) {
			return;
		}
		if (cGameData.cCurentMode=="Survival") {
			GUI_Target.guiTexture.texture=texureSRVL;
		}else{
			GUI_Target.guiTexture.texture=texureTimeAttack;
		}
	}
}
