/*
 * Keeps this object alive across scene loads, opens a Flurry analytics session through NerdFlurry,
 * logs a Main Menu event, and closes the session when the application quits.
 */
using UnityEngine;

public class NerdFlurryUI : MonoBehaviour
{
	private string FLURRY_API_KEY = "YOUR_FLURRY_API_KEY";

	private NerdFlurry mNerdFlurry;
	
	void Start ()
	{
		DontDestroyOnLoad (gameObject);
		mNerdFlurry = new NerdFlurry ();
		mNerdFlurry.StartSession (FLURRY_API_KEY);
        FlurryLog("Main Menu");
	}

	void FlurryLog (string logEvent)
	{
		mNerdFlurry.LogEvent (logEvent, false);
	}

	void OnApplicationQuit ()
	{
		mNerdFlurry.EndSession ();
	}
	
}
