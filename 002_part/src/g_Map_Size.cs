/*
 * Clicking toggles the label between the two map sizes, with a click sound and a brief red flash.
 */
using UnityEngine;
using System.Collections;

public class g_Map_Size : MonoBehaviour {
	
	public GameObject Wall;
	
	void Start () {
	}
	
	IEnumerator OnMouseUp () {
		Wall.audio.Play();

		// Any other label text is left unchanged.
		if (GetComponent<TextMesh>().text == "Map - Large")
			GetComponent<TextMesh>().text = "Map - Small";
		else if (GetComponent<TextMesh>().text == "Map - Small")
			GetComponent<TextMesh>().text = "Map - Large";
		
		renderer.material.color = Color.red;		
		yield return new WaitForSeconds(0.3f);
		renderer.material.color = Color.white;
	}
}
