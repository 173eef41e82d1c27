/*
 * Handles the yes and no buttons of a sign-in prompt. Each one shows a pressed texture, waits 0.2
 * s, hides the prompt, shows the main GUI again and restores texture 2. The yes path also sends
 * LoginUser to Highscores.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btn_SignIn : MonoBehaviour {
public GameObject ServicesGUI;
public GameObject Highscores;
public GameObject MainGui;
public Texture2D[] GooglePlayTexure;

	// Use this for initialization
public virtual void Start (){
}

/// <summary>
/// Hides MainGui on every physics step while this object is active.
/// </summary>
public virtual void  FixedUpdate (){
	if(MainGui.active)
		MainGui.SetActive(false);
}

public virtual IEnumerator OnMouseUp (){
	if(gameObject.name=="btn_No")
	{
		ServicesGUI.guiTexture.texture = GooglePlayTexure[0];
		yield return new WaitForSeconds(0.2f);
		ServicesGUI.SetActive(false);
		MainGui.SetActive(true);
		ServicesGUI.guiTexture.texture = GooglePlayTexure[2];
	}
	else if( gameObject.name=="btn_Yes"){
		ServicesGUI.guiTexture.texture = GooglePlayTexure[1];
		yield return new WaitForSeconds(0.2f);
		Highscores.SendMessage("LoginUser");
		ServicesGUI.SetActive(false);
		MainGui.SetActive(true);
		ServicesGUI.guiTexture.texture = GooglePlayTexure[2];

	}
}

public virtual void Main (){
}
}
