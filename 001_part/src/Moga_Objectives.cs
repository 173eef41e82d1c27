/*
 * At start, tells this object's other components to show Moga or nVidia how-to-play visuals for
 * the detected controller. After that, each frame, A sends OnMouseUp here at most once per 0.2 s.
 */
using UnityEngine;

public class Moga_Objectives : MonoBehaviour {
	
	private float timer=0.2f;

	void Start () {
		if (MogaInput.GetControllerState () == MogaState.kStateConnected) {
			gameObject.SendMessage("MogaHowToPlayButton");
			gameObject.SendMessage("MogaHowToPlayUI");
		}
		else if(DetectJoystics.isJoystic){
			gameObject.SendMessage("nVidiaHowToPlayButton");
			gameObject.SendMessage("nVidiaHowToPlayUI");
		}
	}
	
	// Update is called once per frame
	void Update () {
			timer-=Time.deltaTime;
			if(MogaInput.GetKey(MKeyCode.A) && timer<0){
				gameObject.SendMessage("OnMouseUp");
				timer=0.2f;
			}
	}
}
