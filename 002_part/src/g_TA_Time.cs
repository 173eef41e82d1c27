using UnityEngine;
using System.Collections;

public class g_TA_Time : MonoBehaviour {
	
	public GameObject Wall;
	
	void Start () {
	}
	
	IEnumerator OnMouseUp () {
		Wall.audio.Play();
		
		// Cycles 3, 5, 7, 9, then back to 3 minutes. The label shows the value and
		// cGameData.cTimeAttackTime keeps it in seconds for the countdown; it is not saved.
		if (GetComponent<TextMesh>().text == "Time - 3 min")
			GetComponent<TextMesh>().text = "Time - 5 min";
		else if (GetComponent<TextMesh>().text == "Time - 5 min")
			GetComponent<TextMesh>().text = "Time - 7 min";
		else if (GetComponent<TextMesh>().text == "Time - 7 min")
			GetComponent<TextMesh>().text = "Time - 9 min";
		else if (GetComponent<TextMesh>().text == "Time - 9 min")
			GetComponent<TextMesh>().text = "Time - 3 min";
		cGameData.cTimeAttackTime = int.Parse(GetComponent<TextMesh>().text.Split(' ')[2]) * 60;
		
		renderer.material.color = Color.red;		
		yield return new WaitForSeconds(0.3f);
		renderer.material.color = Color.white;
	}
}
