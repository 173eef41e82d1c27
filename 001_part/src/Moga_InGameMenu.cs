/*
 * Lets a gamepad drive an in-game menu, where the texture this object's GUITexture currently holds
 * shows which button is highlighted. Update calls MogaUpdate only while a Moga controller is
 * connected or DetectJoystics.isJoystic is set. MogaUpdate rate-limits input with one 0.2-second
 * timer. A vertical stick push moves the highlight through UpdateSelection, and A makes
 * ChooseSelection send OnMouseUp to the GameObject that matches the current frame. Which set is
 * walked, TimeAttackTexure (frames 0–2) or SurvivalTexure (frames 0–4), follows from the texture
 * the object starts with.
 */
using UnityEngine;

public class Moga_InGameMenu : MonoBehaviour
{
	public Texture2D[] TimeAttackTexure;
	public Texture2D[] SurvivalTexure;
	public GameObject Back;
	public GameObject Quit;
	public GameObject Shop;
	public GameObject Travel;

	private string[] mPadName;

	/// <summary>
	/// Shared by the stick and A. Because it starts at 0.2, input is ignored for the first 0.2 s,
	/// and after each action the next one waits another 0.2 s.
	/// </summary>
	float timer = 0.2f;

	void Start ()
	{
	}

	public void MogaUpdate ()
	{
			
		timer -= Time.deltaTime;
		// Only a full ±1 reading counts. The stick is checked before A, so A is ignored in any
		// frame where the stick is pushed.
		if (MogaInput.GetAxis ("Vertical") == 1 ||  MogaInput.GetAxis ("Vertical") == -1) {
			if (timer < 0) {
				UpdateSelection (MogaInput.GetAxis ("Vertical"));
				timer = 0.2f;
			}
		} else if (MogaInput.GetKey (MKeyCode.A)) {
			if (timer < 0) {
				ChooseSelection ();
				timer = 0.2f;
			}
		}
	}
	public void ChooseSelection ()
	{
		// Frame 0 of either set maps to no button, so A does nothing there. Shop and Travel exist
		// only in the Survival set.
		if (gameObject.guiTexture.texture == TimeAttackTexure [1] || gameObject.guiTexture.texture == SurvivalTexure [1]) {
			
			Back.SendMessage ("OnMouseUp");
		} else if (gameObject.guiTexture.texture == TimeAttackTexure [2] || gameObject.guiTexture.texture == SurvivalTexure [2]) {

			Quit.SendMessage ("OnMouseUp");
		} else if (gameObject.guiTexture.texture == SurvivalTexure [3]) {
			Shop.SendMessage ("OnMouseUp");
		} else if (gameObject.guiTexture.texture == SurvivalTexure [4]) {
			Travel.SendMessage ("OnMouseUp");
		}
	}
	public void UpdateSelection (float Axis)
	{
		// Time Attack steps 0→1→2→0 on +1. Survival steps 0→4→3→1→2→0 on +1. Any other Axis value
		// walks these rings in reverse.
		if (gameObject.guiTexture.texture == TimeAttackTexure [0] || gameObject.guiTexture.texture == SurvivalTexure [0]) {
			if (gameObject.guiTexture.texture == TimeAttackTexure [0]) {
				if (Axis == 1) {
					gameObject.guiTexture.texture = TimeAttackTexure [1];
				} else {
					gameObject.guiTexture.texture = TimeAttackTexure [2];
				}
			} else {
				if (Axis == 1) {
					gameObject.guiTexture.texture = SurvivalTexure [4];
				} else {
					gameObject.guiTexture.texture = SurvivalTexure [2];
				}
			}
		} else if (gameObject.guiTexture.texture == TimeAttackTexure [1] || gameObject.guiTexture.texture == SurvivalTexure [1]) {
			if (gameObject.guiTexture.texture == TimeAttackTexure [1]) {
				if (Axis == 1) {
					gameObject.guiTexture.texture = TimeAttackTexure [2];
				} else {
					gameObject.guiTexture.texture = TimeAttackTexure [0];
				}
			} else {
				if (Axis == 1) {
					gameObject.guiTexture.texture = SurvivalTexure [2];
				} else {
					gameObject.guiTexture.texture = SurvivalTexure [3];
				}
			}
		} else if (gameObject.guiTexture.texture == TimeAttackTexure [2] || gameObject.guiTexture.texture == SurvivalTexure [2]) {
			if (gameObject.guiTexture.texture == TimeAttackTexure [2]) {
				if (Axis == 1) {
					gameObject.guiTexture.texture = TimeAttackTexure [0];
				} else {
					gameObject.guiTexture.texture = TimeAttackTexure [1];
				}
			} else {
				if (Axis == 1) {
					gameObject.guiTexture.texture = SurvivalTexure [0];
				} else {
					gameObject.guiTexture.texture = SurvivalTexure [1];
				}
			}
		} else if (gameObject.guiTexture.texture == SurvivalTexure [3]) {
			if (Axis == 1) {
				gameObject.guiTexture.texture = SurvivalTexure [1];
			} else {
				gameObject.guiTexture.texture = SurvivalTexure [4];
			}
		} else if (gameObject.guiTexture.texture == SurvivalTexure [4]) {
			if (Axis == 1) {
				gameObject.guiTexture.texture = SurvivalTexure [3];
			} else {
				gameObject.guiTexture.texture = SurvivalTexure [0];
			}
		}
	}
	void Update ()
	{
		if (MogaInput.GetControllerState () == MogaState.kStateConnected || DetectJoystics.isJoystic) {

			MogaUpdate ();
		}
	}
}
