/*
 * Handles the buttons of a two-page travel menu in which each trip to another level costs skins.
 * One script sits on every button and branches on the GameObject's name, and the current page is
 * inferred from the texture GUI_Travel is showing. A paid trip deducts Ammo_Pickup.SKINS, updates
 * the skins text, persists through SaveData and loads the level. A shortfall sets Travel_Error,
 * which OnGUI turns into a red message for about three seconds through DisplayError.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class g_MapSelect_srv : MonoBehaviour
{ 
    
	public GameObject LoadingScreen;
    public GameObject GUI_Travel;
    public GameObject GUI_Menu;

    /// <summary>
    /// These stay 0 on screens of 480x320 or smaller, which leaves the error label unscaled.
    /// </summary>
    private float ratiox;
    private float ratioy;

    /// <summary>
    /// Horizontal centre and full height of the screen, captured once in Start; the error label is
    /// placed from them.
    /// </summary>
    private float orgx;
    private float texty;

    public GUIStyle CountDownStyle;

    private bool Travel_Error;
    /// <summary>
    /// Seconds the error stays up; put back to 3 each time it expires.
    /// </summary>
    private float ErrorTimer = 3f;


    public Texture2D txGeneralP1;
    public Texture2D txGeneralP2;

    public Texture2D txBackP1;
    public Texture2D txBackP2;

    public Texture2D txMoreP1;
    public Texture2D txMoreP2;

    public Texture2D txLake;
    public Texture2D txRock;
    public Texture2D txCanyon;
    public Texture2D txForest; 
    
    public Texture2D txSavanna;
    public Texture2D txRiver;
       
	public void Start () 
    { 
        Travel_Error = false;

        // Integer division: a 1025-pixel-wide screen gives 512.
        orgx = Screen.width / 2;
        texty = Screen.height;
         
        CountDownStyle.normal.textColor = Color.red;
        CountDownStyle.fontSize = 40;
        CountDownStyle.fontStyle = FontStyle.Bold;

        // Screen.width / 480 is integer division before the 0.2 factor, so scaling only steps up
        // at whole multiples. For 1024x768: ratiox = 2 * 0.2 = 0.4, ratioy = 2 * 0.2 = 0.4, and
        // the font size is 40 + 50 * 0.4 = 60.
        if (Screen.width > 480 && Screen.height > 320)
        {
            ratiox = Screen.width / 480 * 0.2f;
            ratioy = Screen.height / 320 * 0.2f;           
            CountDownStyle.fontSize = (int)(40 + (50 * ratiox));
        }
	} 

    public IEnumerator OnMouseUp()
    {
        var PageNo = 0;
        int SkinCost;
        int LevelToLoad;
        
        // Only page-one textures are listed, so any other texture, including the page-two general,
        // pressed and level images, counts as page 2.
        if(GUI_Travel.guiTexture.texture == txGeneralP1 || 
            GUI_Travel.guiTexture.texture == txCanyon || 
            GUI_Travel.guiTexture.texture == txForest || 
            GUI_Travel.guiTexture.texture == txRock ||
            GUI_Travel.guiTexture.texture == txLake ||
            GUI_Travel.guiTexture.texture == txBackP1 ||
            GUI_Travel.guiTexture.texture == txMoreP1)
            PageNo = 1;
        else
            PageNo = 2;
         
		// Each block below tests the name on its own, so one script serves every button in the
		// menu.
		if (gameObject.name == "btn_Back"){

            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txBackP1;  
            else
                GUI_Travel.guiTexture.texture = txBackP2;

            // The pressed image shows for 0.2 seconds before the menu returns; the travel texture
            // is then reset while hidden so the panel reopens on the same page's general image.
            yield return new WaitForSeconds(0.2f);
            GUI_Menu.SetActive(true); 
            GUI_Travel.SetActive(false);   

            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txGeneralP1;  
            else
                GUI_Travel.guiTexture.texture = txGeneralP2;
        } 

        // Shows the pressed image, then flips to the other page's general texture, which changes
        // what PageNo reads on the next click.
        if (gameObject.name == "btn_More"){

            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txMoreP1;  
            else
                GUI_Travel.guiTexture.texture = txMoreP2;

            yield return new WaitForSeconds(0.2f);

            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txGeneralP2;  
            else
                GUI_Travel.guiTexture.texture = txGeneralP1;
        } 
        
   		// The same button stands for a different level on each page: Lake costs 10 skins and loads
   		// level 1 on page one, Savanna costs 40 and loads level 5 on page two.
   		if (gameObject.name == "btn_Lake")
        {
            if(PageNo == 1)
            {
                GUI_Travel.guiTexture.texture = txLake;
                SkinCost = 10;    //10             
                LevelToLoad = 1;
            }
            else
            {
                GUI_Travel.guiTexture.texture = txSavanna;
                SkinCost = 40;    //40
                LevelToLoad = 5;
            }

            // Choosing the level already loaded only resets the image and ends, so no skins are
            // charged.
            if (Application.loadedLevel == LevelToLoad)
            {
                GUI_Travel.guiTexture.texture = PageNo == 1 ? txGeneralP1 : txGeneralP2;
                yield break;
            }
            yield return new WaitForSeconds(0.2f);

            // For example, 25 skins against a cost of 20 leaves 5 and travels; 15 skins sets
            // Travel_Error and nothing loads.
            if (Ammo_Pickup.SKINS >= (SkinCost))
            {
                //Subtract the cost in Skins
                Ammo_Pickup.SKINS = Ammo_Pickup.SKINS - SkinCost;
                // The text must change before SaveData, because SaveData reads the skin count back
                // from this text rather than from Ammo_Pickup.SKINS.
                GameObject.Find("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();

                GUI_Travel.SetActive(false);
                LoadingScreen.SetActive(true);
                // The run is marked as a continued Survival run before the level loads.
                cGameData.cCurentMode = "Survival";
                cGameData.cSurvivalMode = "Continue";
                SaveData(LevelToLoad);
                Application.LoadLevel(LevelToLoad);
            }
            else
                Travel_Error = true;

            // Restores the current page's general image; after a shortfall this is what sits under
            // the error text.
            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txGeneralP1;  
            else
                GUI_Travel.guiTexture.texture = txGeneralP2;
        } 
        else if (gameObject.name == "btn_RockyM")
        {
            // This button uses the Rock texture, 20 skins and level 2 on page one, and the River
            // texture, 46 skins and level 6 on page two.
            if(PageNo == 1)
            {
                GUI_Travel.guiTexture.texture = txRock;
                SkinCost = 20;   //20              
                LevelToLoad = 2;
            }
            else
            {
                GUI_Travel.guiTexture.texture = txRiver;
                SkinCost = 46;  //46
                LevelToLoad = 6;
            }      

            if (Application.loadedLevel == LevelToLoad)
            {
                GUI_Travel.guiTexture.texture = PageNo == 1 ? txGeneralP1 : txGeneralP2;
                yield break;
            }
			yield return new WaitForSeconds(0.2f);

            if (Ammo_Pickup.SKINS >= (SkinCost))
            {
                //Subtract the cost in Skins
                Ammo_Pickup.SKINS = Ammo_Pickup.SKINS - SkinCost;
                GameObject.Find("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();

                GUI_Travel.SetActive(false);
                LoadingScreen.SetActive(true);
                cGameData.cCurentMode = "Survival";
                cGameData.cSurvivalMode = "Continue";
                SaveData(LevelToLoad);
                Application.LoadLevel(LevelToLoad);
            }
            else
                Travel_Error = true;

            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txGeneralP1;  
            else
                GUI_Travel.guiTexture.texture = txGeneralP2;

        } 
        else if (gameObject.name == "btn_GrandCanyon")
        {
            // Canyon exists only on page one: on page two, or with level 4 already loaded, the
            // click does nothing, not even the pressed image. The trip costs 27 skins.
            if (Application.loadedLevel == 4 || PageNo == 2) yield break;
            GUI_Travel.guiTexture.texture = txCanyon;
            yield return new WaitForSeconds(0.2f);

            if (Ammo_Pickup.SKINS >= 27) // 27 
            {
                //Subtract the cost in Skins
                Ammo_Pickup.SKINS = Ammo_Pickup.SKINS - 27;
                GameObject.Find("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();

                GUI_Travel.SetActive(false);
                LoadingScreen.SetActive(true);
                cGameData.cCurentMode = "Survival";
                cGameData.cSurvivalMode = "Continue";
                SaveData(4);
                Application.LoadLevel(4);
            }
            else
                Travel_Error = true;

            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txGeneralP1;  
            else
                GUI_Travel.guiTexture.texture = txGeneralP2;

        } 
        else if (gameObject.name == "btn_Forest")
        {
            // Same rule for Forest: page one only, level 3, 35 skins.
            if (Application.loadedLevel == 3 || PageNo == 2) yield break; 
            GUI_Travel.guiTexture.texture = txForest;
            yield return new WaitForSeconds(0.2f);

            if(Ammo_Pickup.SKINS >= (35)) // 35
            { 
                //Subtract the cost in Skins
                Ammo_Pickup.SKINS = Ammo_Pickup.SKINS - 35;
                GameObject.Find("g_SkinsText").guiText.text = Ammo_Pickup.SKINS.ToString();

                GUI_Travel.SetActive(false);
                LoadingScreen.SetActive(true);
                cGameData.cCurentMode = "Survival";
                cGameData.cSurvivalMode = "Continue";
                SaveData(3);
                Application.LoadLevel(3); 
            }
            else
                Travel_Error = true;


            if(PageNo == 1)
                GUI_Travel.guiTexture.texture = txGeneralP1;  
            else
                GUI_Travel.guiTexture.texture = txGeneralP2;

        } 
	}

    public void OnGUI()
    {
        // The flag set by a failed purchase keeps the error drawn on every GUI call until
        // DisplayError clears it.
        if (Travel_Error) DisplayError();
    } 

    /// <summary>
    /// The scene arrives as object and is unboxed as an Int32, so it must be a boxed int; each
    /// caller passes the level number.
    /// </summary>
    public void SaveData(object Scene)
    {

        // The traveler achievement is stored as 1 in PlayerPrefs, so the unlock message goes to
        // Highscores only on the first paid trip.
        if (PlayerPrefs.GetInt("achTraveler", 0) != 1)
        {
            //Set traveler towards the next level.
            PlayerPrefs.SetInt("achTraveler", 1);
            GameObject.Find("Highscores").SendMessage("ach_UnlockTraveler");
        }

        //Save the Data
        cGameData.cSkinsCount = UnityBuiltins.parseInt(GameObject.Find("g_SkinsText").guiText.text);
        // Ammo is read from its HUD text too, so the saved values are whatever the counters
        // currently display.
        cGameData.cAmmoCount = UnityBuiltins.parseInt(GameObject.Find("g_AmmoText").guiText.text);

        PlayerPrefs.SetInt("CurentScene", RuntimeServices.UnboxInt32(Scene));

        PlayerPrefs.SetInt("AmmoCount", cGameData.cAmmoCount);
        PlayerPrefs.SetInt("SkinsCount", cGameData.cSkinsCount);
    }

    /// <summary>
    /// Runs every OnGUI call, which can happen several times a frame, so the 3-second timer runs
    /// down on the repaint alone.
    /// </summary>
    public void DisplayError()
    { 

        if (Event.current.type == EventType.Repaint)
            ErrorTimer -= Time.deltaTime;

        string sJustError = "Insufficient Skins!";
		// The label is 250 wide and 30 high, shifted left and up by the scale factors; at 1024x768
		// with both ratios 0.4 it starts at x = 512 - 125 - 100 = 287 and y = 768 - 40 - 56 = 672.
		GUI.Label(new Rect(((orgx - 125) - (250 * ratiox)), ((texty - 40) - (140 * ratioy)), 250, 30), sJustError, CountDownStyle);

        // Once the time runs out the flag clears and the timer rearms for the next shortfall.
        if (ErrorTimer < 0) {
            Travel_Error = false;
            ErrorTimer = 3f;
        }
        
    }	
}
