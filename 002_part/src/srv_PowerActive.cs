/*
 * Timed power-up. setTimer starts a countdown that ticks in Update only while the mobile
 * controller is active, so time spent in the pause menu is not counted. The unlimited-bullets
 * variant sends setPowerBullets 1 on every tick and 0 on expiry; then the object deactivates
 * itself.
 */
using UnityEngine;

[System.Serializable]
public class srv_PowerActive : MonoBehaviour {
private bool Enable_Power;
private float CountDown;
public GameObject MobileController;
public bool isBulletUnlimited= false;

public virtual void Awake (){
	// The 1-second default is also restored on expiry, so a later activation without setTimer
	// would last about one second.
	CountDown = 1;
	Enable_Power = false;
}

public virtual void  Update (){
	if(Enable_Power && MobileController.active)
		startTimer();
}

public virtual void  setTimer ( float time  ){
	CountDown = time;
	Enable_Power = true;
}

public virtual void  startTimer (){
	if(isBulletUnlimited)
		MobileController.SendMessage("setPowerBullets",1);
	CountDown-=Time.deltaTime;
	if(CountDown >=0)
	{
	
	}else {
	Enable_Power = false;
	if(isBulletUnlimited)
		MobileController.SendMessage("setPowerBullets",0);
	this.gameObject.SetActive(false);
	CountDown = 1;
	}
}

public virtual void Main (){
}
}
