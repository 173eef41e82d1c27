/*
 * Cycles a detail level from 1 to 10, stored in PlayerPrefs under cQuality and shown as TextMesh
 * text. Each click plays the wall sound, advances the value by one (10 wraps to 1) and flashes red
 * for 0.3 s. The current value is read back from the label text, not from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class g_GameQuality : MonoBehaviour {

	public GameObject Wall;
	// Use this for initialization
public virtual void Start (){
	var cQuality = PlayerPrefs.GetInt("cQuality");
	// A stored 0 is also what GetInt returns when the key is absent, so a first run shows and
	// saves the default of 5.
	if(cQuality==0)
	{
		GetComponent<TextMesh>().text = "View Details - 5";
		PlayerPrefs.SetInt("cQuality",5);
	}
	else
		GetComponent<TextMesh>().text = "View Details - " + cQuality.ToString();
}

public virtual IEnumerator OnMouseUp (){
	Wall.audio.Play();
	// The text must match "View Details - N" exactly. Any other text matches no branch, so the
	// value stays the same, but the sound and flash still happen.
	if(GetComponent<TextMesh>().text  == ("View Details - 1"))
	{
		GetComponent<TextMesh>().text  = "View Details - 2";
		PlayerPrefs.SetInt("cQuality",2);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 2")
	{
		GetComponent<TextMesh>().text  = "View Details - 3";
		PlayerPrefs.SetInt("cQuality",3);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 3")
	{
		GetComponent<TextMesh>().text  = "View Details - 4";
		PlayerPrefs.SetInt("cQuality",4);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 4")
	{
		GetComponent<TextMesh>().text  = "View Details - 5";
		PlayerPrefs.SetInt("cQuality",5);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 5")
	{
		GetComponent<TextMesh>().text  = "View Details - 6";
		PlayerPrefs.SetInt("cQuality",6);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 6")
	{
		GetComponent<TextMesh>().text  = "View Details - 7";
		PlayerPrefs.SetInt("cQuality",7);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 7")
	{
		GetComponent<TextMesh>().text  = "View Details - 8";
		PlayerPrefs.SetInt("cQuality",8);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 8")
	{
		GetComponent<TextMesh>().text  = "View Details - 9";
		PlayerPrefs.SetInt("cQuality",9);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 9")
	{
		GetComponent<TextMesh>().text  = "View Details - 10";
		PlayerPrefs.SetInt("cQuality",10);
	}
	else if(GetComponent<TextMesh>().text  == "View Details - 10")
	{
		GetComponent<TextMesh>().text  = "View Details - 1";
		PlayerPrefs.SetInt("cQuality",1);
	}
	renderer.material.color = Color.red;
	yield return new WaitForSeconds(0.3f);
	renderer.material.color = Color.white;
}

public virtual void Main (){
}
}
