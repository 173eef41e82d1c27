using UnityEngine;

public class Moga_Middleman : MonoBehaviour {

	public GameObject inGameMenu_Btn;
	
	// Update is called once per frame
	void Update () {
	
	}

	private void MogaUpdate(int xInput)
	{
		// Only an input of 1 clicks the menu button, and only while that button is active.
		if(xInput == 1 && inGameMenu_Btn.activeSelf)
		{
			inGameMenu_Btn.SendMessage("OnMouseUp");
		}
	}
}
