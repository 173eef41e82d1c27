/*
 * Second Time Attack map menu, driven like g_MappSelection. A mouse click (by this object's name)
 * or a SellectMapFromMoga message (by its argument) starts a button coroutine. The coroutine
 * highlights the g_MapSelection_Large panel for 0.2 seconds, then loads a map, goes back or opens
 * highscores. Savanna and River load scenes 5 and 6 after resetting cGameData for a new run.
 */
using UnityEngine;
using System.Collections;

public class g_MappSelection_Large : MonoBehaviour {
	
	public Vector2 ButtonLocation;
	public GameObject LoadingScreen, BackBtn;
	/// <summary>
	/// Needs an active object named g_MapSelection_Large when Start runs.
	/// </summary>
	private GameObject MapSelectionGUI;
	public GameObject Layer7;
	public Texture2D txGeneral, txBack, txRiver, txSavanna, txHighscores;
	
	void Start () {
		MapSelectionGUI = GameObject.Find("g_MapSelection_Large");
	}

	/// <summary>
	/// Handles only Back, Savanna, River and Highscores; any other string is ignored.
	/// </summary>
	void SellectMapFromMoga (object xInput) {
		if(object.Equals(xInput, "btn_Back"))
			StartCoroutine (btn_Back()); 			
		else if(object.Equals(xInput, "btn_Savanna"))
			StartCoroutine (btn_Savanna()); 						
		else if(object.Equals(xInput, "btn_River"))
			StartCoroutine (btn_River()); 						
		else if(object.Equals(xInput, "btn_Highscores"))
			StartCoroutine (btn_Highscores()); 
	}	
	
	void OnMouseUp () {
		if (this.gameObject.name == "btn_Back") {
			StartCoroutine (btn_Back()); 
		}

		else if (this.gameObject.name == "btn_Savanna") {
			StartCoroutine (btn_Savanna()); 
		}

		else if (this.gameObject.name == "btn_River") {
			StartCoroutine (btn_River()); 
		}

		else if (this.gameObject.name == "btn_Highscores") {
			StartCoroutine (btn_Highscores()); 
		}
	}

	IEnumerator btn_Back () {
		MapSelectionGUI.guiTexture.texture = txBack;
		// The 0.2 second wait lets the highlighted texture show before the panel disappears.
		yield return new WaitForSeconds(0.2f);
		BackBtn.SetActive(true);
		MapSelectionGUI.SetActive(false);
		MapSelectionGUI.guiTexture.texture = txGeneral;

		Layer7.SetActive(true);
	}

	IEnumerator btn_Savanna () {
		MapSelectionGUI.guiTexture.texture = txSavanna;
		yield return new WaitForSeconds(0.2f);
		MapSelectionGUI.SetActive(false);
		LoadingScreen.SetActive(true);
		SetDataNewTimeAttack(5);
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	IEnumerator btn_River () {
		MapSelectionGUI.guiTexture.texture = txRiver;
		yield return new WaitForSeconds(0.2f);
		MapSelectionGUI.SetActive(false);
		LoadingScreen.SetActive(true);
		SetDataNewTimeAttack(6);
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	IEnumerator btn_Highscores () {
		MapSelectionGUI.guiTexture.texture = txHighscores;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Highscores").SendMessage("ViewHighscores");
		MapSelectionGUI.guiTexture.texture = txGeneral;
	}

	/// <summary>
	/// Same new-run defaults as SetDataNewTimeAttack in g_MappSelection; a change to them must be
	/// made in both.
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
