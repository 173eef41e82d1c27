/*
 * Time Attack map selection menu. A click on this object, chosen by its own name, or a
 * SellectMapFromMoga message, chosen by its string argument, starts the matching button coroutine.
 * Each coroutine highlights the shared g_MapSelection panel for 0.2 seconds. Map buttons then hide
 * the panel, show the loading screen and load a scene through SetDataNewTimeAttack, while Back and
 * Highscores switch to other screens.
 */
using UnityEngine;
using System.Collections;

public class g_MappSelection : MonoBehaviour {
	
	public Vector2 ButtonLocation;
	public GameObject LoadingScreen, BackBtn;
	/// <summary>
	/// Found by name in Start, so g_MapSelection must be active when Start runs, because
	/// GameObject.Find skips inactive objects.
	/// </summary>
	private GameObject MapSelectionGUI;
	public GameObject Layer7;
	public Texture2D txGeneral, txBack, txLake, txRock, txCanyon, txForest, txHighscores;
	
	void Start () {
		MapSelectionGUI = GameObject.Find("g_MapSelection");
	}

	/// <summary>
	/// Dispatches on the string passed in, so one instance can drive every button; unknown values
	/// do nothing.
	/// </summary>
	void SellectMapFromMoga (object xInput) {
		if(object.Equals(xInput, "btn_Back"))
			StartCoroutine (btn_Back()); 			
		else if(object.Equals(xInput, "btn_Lake"))
			StartCoroutine (btn_Lake()); 						
		else if(object.Equals(xInput, "btn_RockyM"))
			StartCoroutine (btn_RockyM()); 						
		else if(object.Equals(xInput, "btn_GrandCanyon"))
			StartCoroutine (btn_GrandCanyon()); 						
		else if(object.Equals(xInput, "btn_Forest"))
			StartCoroutine (btn_Forest()); 						
		else if(object.Equals(xInput, "btn_Highscores"))
			StartCoroutine (btn_Highscores()); 
	}	
	
	/// <summary>
	/// Keyed on this GameObject's name, so the script only reacts when attached to an object named
	/// like one of the buttons.
	/// </summary>
	void OnMouseUp () {
		if (this.gameObject.name == "btn_Back") {
			StartCoroutine (btn_Back()); 
		}

		else if (this.gameObject.name == "btn_Lake") {
			StartCoroutine (btn_Lake()); 
		}

		else if (this.gameObject.name == "btn_RockyM") {
			StartCoroutine (btn_RockyM()); 
		}

		else if (this.gameObject.name == "btn_GrandCanyon") {
			StartCoroutine (btn_GrandCanyon()); 
		}

		else if (this.gameObject.name == "btn_Forest") {
			StartCoroutine (btn_Forest()); 
		}

		else if (this.gameObject.name == "btn_Highscores") {
			StartCoroutine (btn_Highscores()); 
		}
	}

	IEnumerator btn_Back () {
		MapSelectionGUI.guiTexture.texture = txBack;
		yield return new WaitForSeconds(0.2f);
		BackBtn.SetActive(true);
		MapSelectionGUI.SetActive(false);
		// Resetting to the neutral texture after hiding means the panel reopens unhighlighted.
		MapSelectionGUI.guiTexture.texture = txGeneral;
		Layer7.SetActive(true);
	}

	IEnumerator btn_Lake () {
		MapSelectionGUI.guiTexture.texture = txLake;
		yield return new WaitForSeconds(0.2f);
		MapSelectionGUI.SetActive(false);
		LoadingScreen.SetActive(true);
		SetDataNewTimeAttack(1);
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	IEnumerator btn_RockyM () {
		MapSelectionGUI.guiTexture.texture = txRock;
		yield return new WaitForSeconds(0.2f);
		MapSelectionGUI.SetActive(false);
		LoadingScreen.SetActive(true);
		SetDataNewTimeAttack(2);
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	IEnumerator btn_GrandCanyon () {
		MapSelectionGUI.guiTexture.texture = txCanyon;
		yield return new WaitForSeconds(0.2f);
		MapSelectionGUI.SetActive(false);
		LoadingScreen.SetActive(true);
		// Build indices do not follow button order: Forest loads scene 3 and Grand Canyon scene 4.
		SetDataNewTimeAttack(4);
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	IEnumerator btn_Forest () {
		MapSelectionGUI.guiTexture.texture = txForest;
		yield return new WaitForSeconds(0.2f);
		MapSelectionGUI.SetActive(false);
		LoadingScreen.SetActive(true);
		SetDataNewTimeAttack(3);
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	IEnumerator btn_Highscores () {
		MapSelectionGUI.guiTexture.texture = txHighscores;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Highscores").SendMessage("ViewHighscores");
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	/// <summary>
	/// Static cGameData fields carry the new-run setup into the loaded scene; none of it is written
	/// to PlayerPrefs here.
	/// </summary>
	void SetDataNewTimeAttack (int Map) {
		cGameData.cAmmoCount = 99;
		cGameData.cSkinsCount = 0;
		cGameData.cCurentMode = "TimeAttack";
		cGameData.cSurvivalMode = "New";
		GameObject.Find("Menu Wall").SendMessage("CloseBanners");
		
		Application.LoadLevel(Map);
	}
}
