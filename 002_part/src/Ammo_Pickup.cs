/*
 * Keeps the skin and ammo counts in static fields. When the player's character controller touches
 * an object tagged "animal", it asks that animal to hand over its skin and counts the pickup.
 */
using UnityEngine;

[System.Serializable]
public class Ammo_Pickup : MonoBehaviour{
	public static int BULLET_AMMO;
	public static int SKINS;
	public int Add_Ammo_Count=1;
	public GameObject pwr_DoubleSkins;
	public static bool DoubleSkin_PWR;

	public virtual void Start(){
		GameObject.Find("g_SkinsText").GetComponent<GUIText>().text=SKINS.ToString();
	}
	public virtual void ResetSkins(){
		SKINS=0;
		GameObject.Find("g_SkinsText").GetComponent<GUIText>().text=SKINS.ToString();
	}
	public virtual void Update(){
	}
	public virtual void OnControllerColliderHit(ControllerColliderHit hit){
		// The double-skin flag follows whether the power-up object is active at each contact.
		// PickUp_Animal reads it.
		if (pwr_DoubleSkins.active){
			DoubleSkin_PWR=true;
		}else{
			DoubleSkin_PWR=false;
		}
		if (SKINS>=2){
			GiftizBinding.missionComplete();
		}
		if (hit.gameObject.tag=="animal") {
			if (pwr_DoubleSkins.active){
				DoubleSkin_PWR=true;
			}else{
				DoubleSkin_PWR=false;
			}
			if (hit.gameObject.tag=="animal") {
				GameObject.Find("Highscores").SendMessage("ach_UnlockFirstSkin");
				hit.gameObject.SendMessage("PickUp_Animal",hit.gameObject.GetInstanceID());
				// This count rises on every contact with an animal, whether or not the animal
				// accepts the pickup message.
				AmmoCount.SkinsColleced++;
			}
		}
	}
}
