/*
 * On a click, tints the label red, waits 0.2 seconds, then swaps the main menu's layers by the
 * clicked object's name. One layer is hidden and the next is shown, and Back is also shown when
 * leaving Layer1. t_TA_MapSel instead hides Layer7 and Back and opens the small or the large map
 * selection panel.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The main menu's forward steps, each the inverse of one of g_Back's.
/// </summary>
[System.Serializable]
public class g_Forward : MonoBehaviour {
public GameObject Layer1;
public GameObject Layer2;
public GameObject Layer3;
public GameObject Layer4;
public GameObject Layer5;
public GameObject Layer6;
public GameObject Layer7;
public GameObject Back;
public GameObject MapSelection;
public GameObject MapSelection_Large;

public virtual IEnumerator OnMouseUp (){
		renderer.material.color = Color.red;
		// OnMouseUp returning IEnumerator runs as a coroutine, so the red tint stays visible
		// through this pause.
		yield return new WaitForSeconds(0.2f);
		if(gameObject.name=="t_PlayGame")
		{
		Layer1.SetActive(false);
		Layer2.SetActive(true);
		Back.SetActive(true);
		}
		else if(gameObject.name=="t_NewGame")
		{
		Layer2.SetActive(false);
		Layer3.SetActive(true);
		}
		else if(gameObject.name=="t_TimeAttack")
		{
		Layer3.SetActive(false);
		Layer7.SetActive(true);
		}
		else if(gameObject.name=="t_Settings")
		{
		Layer1.SetActive(false);
		Layer4.SetActive(true);
		Back.SetActive(true);
		}
		else if(gameObject.name=="t_Controls")
		{
		Layer4.SetActive(false);
		Layer5.SetActive(true);
		}
		else if(gameObject.name=="t_Graphics")
		{
		Layer4.SetActive(false);
		Layer6.SetActive(true);
		}
		else if(gameObject.name=="t_TA_MapSel")
		{
		// The map size label is read while Layer7 still shows it.
		bool Large = GameObject.Find("t_TA_MapSize").GetComponent<TextMesh>().text == "Map - Large";
		Layer7.SetActive(false);
		Back.SetActive(false);
		if(Large)
			MapSelection_Large.SetActive(true);
		else
			MapSelection.SetActive(true);
		}
		// Reached after any matched branch and also when the name matches no case, so the tint is
		// cleared either way.
		renderer.material.color = Color.white;
}
}
