//-- Desc: This script sets GameOver title screen when called.

using UnityEngine;

[System.Serializable]
public class g_GameOver : MonoBehaviour
{
	public GameObject MobileController; 
    public GameObject PCController;
	public GameObject SpawnPoint;
     public Vector2 ButtonLocation;
    public bool isGameOver;
    
    public Texture2D texureTimeAttack; 
    public Texture2D texureSRVL; 
    public GameObject btnSRV; 
    public GameObject btnTimeAttack; 
    public GameObject Statistics;
	
	public void Start () 
    {
        isGameOver = false;
	}
    
    /// <summary>
    /// Survival resets progress for a new run, and any other mode submits the ammo label value as
    /// the score.
    /// </summary>
    public void GameOverTitleScreen()  
    { 
        isGameOver = true;
		MobileController.SetActive(false); 
        PCController.SetActive(true);
        
        //Show ADDs -- Other functions are located in GameObject Highescore script.
        gameObject.SendMessage("ShowGameOverAdds");
        
        //do data base stuff:
        if (cGameData.cCurentMode == "Survival")
        {            
            btnSRV.SetActive(true);
            btnTimeAttack.SetActive(false);
            gameObject.guiTexture.texture = texureSRVL;
            SetDataNewSurvival(); 
        } 
        else
        {
            btnSRV.SetActive(false);
            btnTimeAttack.SetActive(true);
            gameObject.guiTexture.texture = texureTimeAttack;
            // The score is parsed from the on-screen ammo label, so the label text must stay a
            // plain integer.
            GameObject.Find("Highscores").SendMessage("PublishScore", UnityScript.Lang.UnityBuiltins.parseInt(GameObject.Find("g_AmmoText").guiText.text));
        }
        
        Statistics.SetActive(true);
        Statistics.SendMessage("SetStatics");
    } 
    
    //Reset the data for a new survival run. Moved to a function to keep things clean. 
    public void SetDataNewSurvival()
    { 
        cGameData.cCurentScene = 1;
        cGameData.cAmmoCount = 8;
        cGameData.cSkinsCount = 0;
            
        PlayerPrefs.SetInt("CurentScene", cGameData.cCurentScene);
        PlayerPrefs.SetInt("AmmoCount", 8);
        PlayerPrefs.SetInt("SkinsCount", 0);
        cGameData.cSurvivalMode = "New";        
    }
}
