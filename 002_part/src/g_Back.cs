/*
 * Back button for a layered menu. After a red flash and 0.2 s, it finds the first active layer in
 * a fixed order and steps it back toward Layer1, hiding itself on arrival. If Layer1 is active, it
 * opens the quit menu instead.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class g_Back : MonoBehaviour {
public GameObject Layer1;
public GameObject Layer2;
public GameObject Layer3;
public GameObject Layer4;
public GameObject Layer5;
public GameObject Layer6;
public GameObject Layer7;
public GameObject QuitMenu;

	// Use this for initialization
public virtual void Start (){
}

public virtual IEnumerator OnMouseUp (){
		renderer.material.color = Color.red;
		yield return new WaitForSeconds(0.2f);
		// Only the first active layer in this order is handled, so if several layers are active
		// the earlier test wins.
		if(Layer2.active)
		{
		Layer2.SetActive(false);
		Layer1.SetActive(true);
		gameObject.SetActive(false);
		}	
		else if(Layer3.active)
		{
		Layer3.SetActive(false);
		Layer2.SetActive(true);
		}
		else if(Layer1.active)
		{
		QuitMenu.SetActive(true);
		
		
		GameObject.Find ("Menu Wall").SendMessage("ShowExitAds");
		}
		else if(Layer4.active)
		{
		Layer4.SetActive(false);
		Layer1.SetActive(true);
		gameObject.SetActive(false);
		}
		else if(Layer5.active)
		{
		Layer5.SetActive(false);
		Layer4.SetActive(true);
		}
		else if(Layer6.active)
		{
		Layer6.SetActive(false);
		Layer4.SetActive(true);
		}
		else if(Layer7.active)
		{
		Layer7.SetActive(false);
		Layer3.SetActive(true);
		}
		// Runs after every branch, so the button returns to white even when no layer is active.
		renderer.material.color = Color.white;
}

public virtual void  RestoreColor ( GameObject input  ){
	// Enumerating a transform yields direct children only, so deeper descendants keep their
	// colour.
	foreach(Transform element in input.transform){
		element.renderer.material.color = Color.white;
	}
}

public virtual void Main (){
}
}
