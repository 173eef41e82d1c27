/*
 * Sensitivity setting shown as a TextMesh label and stored in PlayerPrefs under "cSensitivity".
 * Start loads the saved value into the label. Each click advances it from 1 to 10, wrapping back
 * to 1, and saves the new value. It also plays the Wall sound and flashes red for 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class g_Sensitivity : MonoBehaviour {
	
	public GameObject Wall;
	
	void Start () {
		
		int ClassicSens = PlayerPrefs.GetInt("cSensitivity");
		
		// GetInt returns 0 for a key never saved, so 0 means first run: default to 5 and store it.
		if (ClassicSens == 0)
		{
			GetComponent<TextMesh>().text = "Sensitivity - 5";
			ClassicSens = 5;
			PlayerPrefs.SetInt("cSensitivity", ClassicSens);
		}
		else
			GetComponent<TextMesh>().text = "Sensitivity - " + ClassicSens;
		
	}
	
	IEnumerator OnMouseUp () {
		Wall.audio.Play();
		
		// The current value is read back from the label text, so it must match "Sensitivity - N"
		// exactly; any other text, such as a saved 12 shown as "Sensitivity - 12", leaves both
		// label and setting unchanged.
		if (GetComponent<TextMesh>().text == "Sensitivity - 1")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 2";
			PlayerPrefs.SetInt("cSensitivity", 2);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 2")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 3";
			PlayerPrefs.SetInt("cSensitivity", 3);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 3")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 4";
			PlayerPrefs.SetInt("cSensitivity", 4);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 4")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 5";
			PlayerPrefs.SetInt("cSensitivity", 5);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 5")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 6";
			PlayerPrefs.SetInt("cSensitivity", 6);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 6")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 7";
			PlayerPrefs.SetInt("cSensitivity", 7);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 7")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 8";
			PlayerPrefs.SetInt("cSensitivity", 8);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 8")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 9";
			PlayerPrefs.SetInt("cSensitivity", 9);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 9")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 10";
			PlayerPrefs.SetInt("cSensitivity", 10);
		}
		
		else if (GetComponent<TextMesh>().text == "Sensitivity - 10")
		{
			GetComponent<TextMesh>().text = "Sensitivity - 1";
			PlayerPrefs.SetInt("cSensitivity", 1);
		}
		
		renderer.material.color = Color.red;		
		yield return new WaitForSeconds(0.3f);
		renderer.material.color = Color.white;
	}
}
