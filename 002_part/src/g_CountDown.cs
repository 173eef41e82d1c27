using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class g_CountDown : MonoBehaviour
{
    private float theTimer;
    /// <summary>
    /// Read once when the component is created, so a later change to the mode time only applies
    /// after a reload.
    /// </summary>
    private float theStartTime = cGameData.cTimeAttackTime;
    
    private GameObject g_GameOver;
    private GameObject g_Objectives;
    
    public void Awake ()
    {
        //--resize based upon resolution
        if (Screen.width > 480 && Screen.height > 320){
            // Integer division happens first: on an 800 wide screen 800/480 is 1, giving 0.2 and a
            // font size of 27.
            float ratiox = Screen.width / 480 * 0.2f;
            float ratioy = Screen.height / 320 * 0.2f;
            gameObject.guiText.fontSize = (int)(22 + (25 * ratiox));
        }
    }
    
    public void Start ()
    {
        //find the dynamic root gameobject, set it to active, find the GameOver gameobject inside it, then set it false. to make sure it's false by default.
        GameObject.Find("root_GameOver").SetActiveRecursively(true);
        g_GameOver = GameObject.Find("g_GameOver");
		GameObject.Find("g_StaticsText").SetActive(false);
        g_GameOver.SetActive(false);
        g_Objectives = GameObject.Find("g_Objective");

        theTimer = theStartTime;
    }
    
    //reset the timer to its starting value.
    public void setTimer()
	{
		theTimer = theStartTime;
	}
    
    //Need Functions to be peformed on the actual game starting and not just be done so in the editor.
    //CAUTION: DO NOT USE AWAKE. This is the first thing that is done in game, before anything is declared. Nothing will be able to be found so there will be major issues if you do it in the Awake(); function.
    public void Update ()
    {
        //run this when the game starts.
        if (g_Objectives.active || g_GameOver.active) return;
        
        
        theTimer -= Time.deltaTime;
        
        // Clamped to zero so the display reads 00:00 instead of going negative; the game-over
        // screen then stops further countdown.
        if (theTimer <= 0) { 
            theTimer = 0; 
            g_GameOver.SetActive(true);
            g_GameOver.SendMessage("GameOverTitleScreen"); 
        }
        
        //format the time so it displays 00:00 => mins:seconds
		string theTimerString = string.Format("{0:00}:{1:00}", UnityBuiltins.parseInt(theTimer/60), UnityBuiltins.parseInt(theTimer%60));
        
        //display the time on the GUI.
        guiText.text = theTimerString;
    }

    public void OnGUI ()
    {
    }
}
