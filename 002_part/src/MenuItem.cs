/*
 * Drives a main menu built from clickable scene objects. A click tints the item red, waits half a
 * second, then maps the item's object name to a number. MenuSelect turns that number into
 * SetActive calls on the sibling items set in the inspector. Which items are active serves as the
 * menu state.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuItem : MonoBehaviour {

	public GameObject NewGame;
	public GameObject Survival;
	public GameObject TimeAttack;
	public GameObject Settings;
	public GameObject Back;
	public GameObject Difficulty;
	public GameObject Shadows;
	public GameObject MapSelection;
	


	public virtual void Start (){
	}
	
	
	public virtual void  OnMouseEnter (){
	}
	
	
	public virtual void  OnMouseExit (){

	}

	
	/// <summary>
	/// Runs as a coroutine on mouse release. The red tint is not undone here; only branches 2 and 4
	/// of MenuSelect set colours back to white.
	/// </summary>
	public virtual IEnumerator OnMouseUp (){
		
		renderer.material.color = Color.red;
		yield return new WaitForSeconds(0.5f);
             
			if(gameObject.name=="t_NewGame") 
				MenuSelect(1);
			else if(gameObject.name=="t_Survival")
				MenuSelect(2);
			else if(gameObject.name=="t_Settings") 
				MenuSelect(5);
			else if(gameObject.name=="t_Back")
				MenuSelect(4);
		
	}
	
	/// <summary>
	/// Equals compares against boxed ints, so only an int argument can match; a long 1 or the
	/// string "1" falls through every branch.
	/// </summary>
	public virtual void  MenuSelect ( object index  ){
		if (System.Object.Equals(index, 1)){
			
			Settings.SetActive(false);
			Survival.SetActive(true);
			TimeAttack.SetActive(true);	
			gameObject.SetActive(false);
			Back.SetActive(true);		
		}
		
		else if (System.Object.Equals(index, 2)){
			MapSelection.SetActive(true);
			gameObject.renderer.material.color = Color.white;
		}
		else if (System.Object.Equals(index, 3)){

		}
		else if (System.Object.Equals(index, 4)){
			// Back tests the states in order: Survival showing means the play sub-menu, Difficulty
			// showing means settings, and NewGame showing means the top level, which quits.
			if(Survival.active){
			TimeAttack.SetActive(false);
			NewGame.SetActive(true);
			Settings.SetActive(true);
			Survival.SetActive(false);
			gameObject.SetActive(false);
			NewGame.renderer.material.color = Color.white;
			Settings.renderer.material.color = Color.white;
			gameObject.renderer.material.color = Color.white;
			}else if(Difficulty.active){
				Difficulty.SetActive(false);
				Shadows.SetActive(false);
				NewGame.SetActive(true);
				Settings.SetActive(true);
				gameObject.SetActive(false);	
				NewGame.renderer.material.color = Color.white;
				Settings.renderer.material.color = Color.white;
				gameObject.renderer.material.color = Color.white;
			}
			else if(NewGame.active)
				{
				Application.Quit();
				}
		}
		else if (System.Object.Equals(index, 5)){
			gameObject.SetActive(false);
			NewGame.SetActive(false);
			Difficulty.SetActive(true);
			Shadows.SetActive(true);
			Back.SetActive(true);			
		}
}


public virtual void Main (){
}
}
