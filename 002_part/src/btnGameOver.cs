/*
 * Handles clicks on the game-over buttons. The same script sits on each button and branches on the
 * object's name. Each branch shows a pressed texture for 0.2 seconds. It then returns to the main
 * menu, restarts the current mode in place, or shows highscores, resetting Survival or Time Attack
 * data as needed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnGameOver : MonoBehaviour
{
	public GameObject MobileController;
	public GameObject PCController;
	public GameObject SpawnPoint;
	public GameObject LoadingScreen;
	public GameObject GameOverUI;
	public Texture2D texureTimeAttack;
	public Texture2D texureTimeAttack_Highscores;
	public Texture2D texureTimeAttack_Replay;
	public Texture2D texureTimeAttack_MainMenu;
	public Texture2D texureSRVL;
	public Texture2D texureSRVL_Replay;
	public Texture2D texureSRVL_MainMenu;
	
	private GameObject TimeAttack_Timer;
	public virtual void  Start()
	{
		// Found once here. SetDataNewTimeAttack sends it "setTimer", so Start must run before that
		// method is called.
		TimeAttack_Timer = GameObject.Find("g_TimeText");
	}
	
	/// <summary>
	/// Runs as a coroutine so the pressed texture can stay for 0.2 seconds before it is restored.
	/// </summary>
	public virtual IEnumerator OnMouseUp()
	{
		if (gameObject.name == "btn_MainMenu")
		{
			if (cGameData.cCurentMode == "Survival")
			{
				SetDataNewSurvival();
				GameOverUI.guiTexture.texture = texureSRVL_MainMenu;
				yield return new WaitForSeconds(0.2f);
				GameOverUI.guiTexture.texture = texureSRVL;
			}
			else
			{
				GameOverUI.guiTexture.texture = texureTimeAttack_MainMenu;
				yield return new WaitForSeconds(0.2f);
				GameOverUI.guiTexture.texture = texureTimeAttack;
			}
			GameObject.Find("g_StaticsText").SetActive(false);
			GameOverUI.SetActive(false);
			LoadingScreen.SetActive(true);
			// Before scene 0 loads, Survival progress is reset, while Time Attack only swaps
			// textures.
			Application.LoadLevel(0);
		}
		else if (gameObject.name == "btn_Replay")
		{
			if (cGameData.cCurentMode == "Survival")
			{
				SetDataNewSurvival();
			}
			else
			{
				SetDataNewTimeAttack();
			}
			// The player restarts with the mobile controller at SpawnPoint. ReStart receives
			// cGameData.cAmmoCount, which SetDataNewSurvival sets to 8.
			PCController.SetActive(false);
			MobileController.SetActive(true);
			MobileController.transform.position = SpawnPoint.transform.position;
			if (cGameData.cCurentMode == "Survival")
			{
				SetDataNewSurvival();
				MobileController.SendMessage("ReStart", cGameData.cAmmoCount);
				GameOverUI.guiTexture.texture = texureSRVL_Replay;
				yield return new WaitForSeconds(0.2f);
				GameOverUI.guiTexture.texture = texureSRVL;
			}
			else
			{
				GameOverUI.guiTexture.texture = texureTimeAttack_Replay;
				yield return new WaitForSeconds(0.2f);
				GameOverUI.guiTexture.texture = texureTimeAttack;
				// In Time Attack, the data reset and ReStart come after the 0.2 second wait.
				SetDataNewTimeAttack();
				MobileController.SendMessage("ReStart", cGameData.cAmmoCount);
			}
			GameObject.Find("g_StaticsText").SetActive(false);
			GameOverUI.SetActive(false);
		}
		else if (gameObject.name == "btn_Highscores")
		{
			GameObject.Find("Highscores").SendMessage("ViewHighscores");
			// Uses the Time Attack textures in either mode.
			GameOverUI.guiTexture.texture = texureTimeAttack_Highscores;
			yield return new WaitForSeconds(0.2f);
			GameOverUI.guiTexture.texture = texureTimeAttack;
		}
	}
	
	public virtual void SetDataNewTimeAttack()
	{
		cGameData.cSkinsCount = 0;
		TimeAttack_Timer.SendMessage("setTimer");
		GameObject.Find("g_AmmoText").GetComponent<GUIText>().text = "0";
		GameObject.Find("g_SkinsText").GetComponent<GUIText>().text = "0";
	}
	
	public virtual void SetDataNewSurvival()
	{
		cGameData.cCurentScene = 1;
		cGameData.cAmmoCount = 8;
		cGameData.cSkinsCount = 0;
		// Saved so that a later session starts Survival from scene 1 with 8 ammo and no skins.
		PlayerPrefs.SetInt("CurentScene", cGameData.cCurentScene);
		PlayerPrefs.SetInt("AmmoCount", 8);
		PlayerPrefs.SetInt("SkinsCount", 0);
		GameObject.Find("g_SkinsText").GetComponent<GUIText>().text = "0";
		cGameData.cSurvivalMode = "New";
	}
	
	public virtual void Main()
	{
	}
}
