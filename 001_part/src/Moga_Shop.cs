/*
 * Gamepad navigation for a shop screen, where the frame shown by ShopUI's GUITexture marks the
 * highlighted button. Update runs MogaUpdate only while a Moga controller is connected or
 * DetectJoystics.isJoystic is set. MogaUpdate shares one 0.2-second timer among A, B and the
 * stick. A presses the highlighted button via PressShopBtn, B always presses Back, and a full
 * vertical push moves the highlight via SelectShopBtn.
 */
using UnityEngine;

public class Moga_Shop : MonoBehaviour {
	public Texture2D[] ShopTexure;
	public GameObject Back_button,Buy_Bullets_button,UnlimitedBullets_button,DoubleSkins_button;
	public GameObject ShopUI;

	/// <summary>
	/// Starts at 0.2, so input is ignored for the first 0.2 s.
	/// </summary>
	float timer=0.2f;

	private void PressShopBtn()
	{  
		// Frame 0 matches no branch, so A does nothing while it is shown. Any texture outside the
		// array is ignored the same way.
		if(ShopUI.guiTexture.texture == ShopTexure[2])
		{
			Buy_Bullets_button.SendMessage("OnMouseUp");
		}
		else if(ShopUI.guiTexture.texture == ShopTexure[4])
		{
			UnlimitedBullets_button.SendMessage("OnMouseUp");
		}
		else if(ShopUI.guiTexture.texture == ShopTexure[3])
		{
			DoubleSkins_button.SendMessage("OnMouseUp");
		}
		else if(ShopUI.guiTexture.texture == ShopTexure[1])
		{
			Back_button.SendMessage("OnMouseUp");
		}
	}
	private void MogaUpdate ()
	{
		timer-=Time.deltaTime;
		// When several inputs are held in one frame, A wins over B, and B wins over the stick.
		if (MogaInput.GetKey(MKeyCode.A))
		{
		  if(timer<0)
		  {
			PressShopBtn();	
			timer=0.2f;
		  }
		}		
		else if(MogaInput.GetKey(MKeyCode.B))
		{   
			if(timer<0)
		    {
				Back_button.SendMessage("OnMouseUp");
				timer=0.2f;
			}
		}
		else if(MogaInput.GetAxis ("Vertical") == 1 ||  MogaInput.GetAxis ("Vertical") == -1) 
		{
			if(timer<0)
		    {
				SelectShopBtn();
				timer=0.2f;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(MogaInput.GetControllerState()==MogaState.kStateConnected ||DetectJoystics.isJoystic){
		MogaUpdate();
		}
	}
	
	/// <summary>
	/// Reads the stick again instead of taking it as a parameter. Up (+1) walks 0→2→4→3→1→0, and
	/// down (-1) walks it in reverse.
	/// </summary>
	void SelectShopBtn()
	{  
		// A texture that is not one of the five frames matches no branch and leaves the texture
		// unchanged.
		if(ShopUI.guiTexture.texture == ShopTexure[0] )
		{
			if(MogaInput.GetAxis("Vertical")==1)
			{
				ShopUI.guiTexture.texture=ShopTexure[2];
			}
			else 
			{
				ShopUI.guiTexture.texture=ShopTexure[1];	
			}
		}
		
		else if(ShopUI.guiTexture.texture == ShopTexure[1])
		{
			if(MogaInput.GetAxis("Vertical")==1)
			{
				ShopUI.guiTexture.texture=ShopTexure[0];
			}
			else 
			{
				ShopUI.guiTexture.texture=ShopTexure[3];	
			}
		}
		
		else if(ShopUI.guiTexture.texture == ShopTexure[2])
		{
			if(MogaInput.GetAxis("Vertical")==1)
			{
				ShopUI.guiTexture.texture=ShopTexure[4];
			}
			else 
			{
				ShopUI.guiTexture.texture=ShopTexure[0];		
			}		
		}
		else if(ShopUI.guiTexture.texture == ShopTexure[4])
		{
			if(MogaInput.GetAxis("Vertical")==1)
			{
				ShopUI.guiTexture.texture=ShopTexure[3];
			}
			else 
			{
				ShopUI.guiTexture.texture=ShopTexure[2];
			}
		}
		else if(ShopUI.guiTexture.texture ==ShopTexure[3] )
		{
			if(MogaInput.GetAxis("Vertical")==1)
			{
				ShopUI.guiTexture.texture=ShopTexure[1];
			}
			else 
			{
				ShopUI.guiTexture.texture=ShopTexure[4];

			}
		}
		
		}
}
