/*
 * Drives a two-step objective panel: the first click leaves the how-to-play image for the current
 * mode's objective image, and the second click starts play. Each step flashes a selected texture
 * for 0.2 seconds inside a coroutine. setDataValues ends the second step by pushing the shared
 * cGameData values into the controller and HUD.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btn_Objective : MonoBehaviour
{
    public GameObject ControlerMobile;
    public GameObject ControlerPC;
    public GameObject TimeGUI;
    public GameObject ObjectiveUI; 
    /// <summary>
    /// True until the first click and false after it; picks which of the two steps OnMouseUp runs.
    /// </summary>
    public bool HowTo; 
    public Texture2D texureSRVL;
    public Texture2D texureSRVLSEL;
    public Texture2D texureTimeAttack;
    public Texture2D texureTimeAttackSEL;
    public Texture2D texureHowTo;
    public Texture2D texureHowToSEL;
    public Texture2D texureHowToMOGA;
    public Texture2D texureHowToMOGASEL;
    public Texture2D texureHowToShield;
    public Texture2D texureHowToShieldSEL;
	
	/// <summary>
	/// Whatever the inspector held, the first click is always the how-to step.
	/// </summary>
	public void Start() {
		HowTo = true;
	}
	
	/// <summary>
	/// Both controller-specific methods swap the how-to pair and show it at once; calling one after
	/// the first click would redraw the how-to image over the objective.
	/// </summary>
	public void MogaHowToPlayButton() {
		texureHowTo = texureHowToMOGA;
        texureHowToSEL = texureHowToMOGASEL;
		
        ObjectiveUI.guiTexture.texture = texureHowTo;
	}
	
	public void nVidiaHowToPlayButton() {
		texureHowTo = texureHowToShield;
        texureHowToSEL = texureHowToShieldSEL;
		
        ObjectiveUI.guiTexture.texture = texureHowTo;
	}
    
	public IEnumerator OnMouseUp()
    { 

        if (HowTo == true)
        {
            ObjectiveUI.guiTexture.texture = texureHowToSEL; 
            yield return new WaitForSeconds(0.2f); 
            ObjectiveUI.guiTexture.texture = texureHowTo;
             
            // Survival hides the timer display; any other mode shows it.
            if (cGameData.cCurentMode == "Survival"){
                ObjectiveUI.guiTexture.texture = texureSRVL; 
                TimeGUI.SetActive(false);
            }else{
                ObjectiveUI.guiTexture.texture = texureTimeAttack;
                TimeGUI.SetActive(true);
            }
            HowTo = false;
        }
        else
        {
            if (cGameData.cCurentMode == "Survival"){
                ObjectiveUI.guiTexture.texture = texureSRVLSEL;
                yield return new WaitForSeconds(0.2f);
                ObjectiveUI.guiTexture.texture = texureSRVLSEL;
            }else {
                ObjectiveUI.guiTexture.texture = texureTimeAttackSEL;				
                yield return new WaitForSeconds(0.2f);
                ObjectiveUI.guiTexture.texture = texureTimeAttackSEL;				
			}
			
                ControlerMobile.SetActive(true);
                ControlerPC.SetActive(false);
                ObjectiveUI.SetActive(false);  
                setDataValues(); 
        }
    }
	
	public void setDataValues() {
        
        // A null or empty mode falls back to TimeAttack with 99 ammo, so the messages below never
        // carry an empty mode.
        if (string.IsNullOrEmpty(cGameData.cCurentMode)) {
			cGameData.cCurentMode = "TimeAttack";
			cGameData.cAmmoCount = 99;
        }

        // The static Ammo_Pickup.SKINS is what the travel menu later checks and deducts from.
        Ammo_Pickup.SKINS = cGameData.cSkinsCount;
        GameObject.Find("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();

		//send to GUIControler
		ControlerMobile.SendMessage("setGameMode", cGameData.cCurentMode);
		ControlerMobile.SendMessage("SetAmmoCount", cGameData.cAmmoCount);
		
		if (cGameData.cCurentMode != "Survival")
			TimeGUI.SetActive(true);
	}

}
