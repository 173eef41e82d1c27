using UnityEngine;
using System.Collections;

public class g_TA_Time : MonoBehaviour {
	
	public GameObject Wall;
	
	void Start () {
	}
	
	IEnumerator OnMouseUp () {
		Wall.audio.Play();
		
		// Cycles 3, 5, 7, 9, then back to 3 minutes. The value is kept only in the label and is
		// not saved.
		if (((TextMesh)GetComponent (typeof(TextMesh))).text == "Time - 3 min")
			((TextMesh)GetComponent(typeof(TextMesh))).text = "Time - 5 min";
		else if (((TextMesh)GetComponent(typeof(TextMesh))).text == "Time - 5 min")
			((TextMesh)GetComponent(typeof(TextMesh))).text = "Time - 7 min";
		else if (((TextMesh)GetComponent(typeof(TextMesh))).text == "Time - 7 min")
			((TextMesh)GetComponent(typeof(TextMesh))).text = "Time - 9 min";
		else if (((TextMesh)GetComponent(typeof(TextMesh))).text == "Time - 9 min")
			((TextMesh)GetComponent(typeof(TextMesh))).text = "Time - 3 min";
		
		renderer.material.color = Color.red;		
		yield return new WaitForSeconds(0.3f);
		renderer.material.color = Color.white;
	}
}
