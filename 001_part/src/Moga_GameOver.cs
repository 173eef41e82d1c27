using UnityEngine;

#if UNITY_IPHONE
#endif
		
public class Moga_GameOver : MonoBehaviour
{
	public Texture2D[] TimeAttackTexure;
	public Texture2D[] SurvivalTexure;
	
	public GameObject PlayAgainSRV;
	public GameObject PlayAgainTA;
	
	public GameObject MainMenuSRV;
	public GameObject MainMenuTA;
	
	public GameObject HighScores;
		
	
	private float timer = 0.2f;
	private string[] mPadName;
	
	public void Start ()
    {
       mPadName = MogaInput.GetJoystickNames();
    }
	
	
	public void ChooseSelection()
	{
		//TimeAttackMode
		
		if(guiTexture.texture == TimeAttackTexure[1] || guiTexture.texture == SurvivalTexure[1])
		{
			if(guiTexture.texture == TimeAttackTexure[1])
			{
				PlayAgainTA.SendMessage("OnMouseUp");
			}
			else
			{
				PlayAgainSRV.SendMessage("OnMouseUp");
			}
		}else if(guiTexture.texture == TimeAttackTexure[2] || guiTexture.texture == SurvivalTexure[2])
		{
			if(guiTexture.texture == TimeAttackTexure[2])
			{
				MainMenuTA.SendMessage("OnMouseUp");
			}
			else
			{
				MainMenuSRV.SendMessage("OnMouseUp");
			}
		}
		//TimeAttackMode: frame 3 is its Highscores button
		else if(guiTexture.texture == TimeAttackTexure[3])
		{
			HighScores.SendMessage("OnMouseUp");
		}
	}
	
	public void UpdateSelection(float Axis)
	{
		//TimeAttackMode
		if(guiTexture.texture == TimeAttackTexure[0] || guiTexture.texture == SurvivalTexure[0])
		{
			if(guiTexture.texture == TimeAttackTexure[0])
			{
				if(Axis == 1)
				{
					guiTexture.texture = TimeAttackTexure[1];
				}
				else
				{
					guiTexture.texture = TimeAttackTexure[3];
				}
			}else
			{
				if(Axis == 1)
				{
					guiTexture.texture = SurvivalTexure[1];
				}
				else
				{
					guiTexture.texture = SurvivalTexure[2];
				}
			}
		}else if(guiTexture.texture == TimeAttackTexure[1] || guiTexture.texture == SurvivalTexure[1])
		{
			if(guiTexture.texture == TimeAttackTexure[1])
			{
				if(Axis == 1)
				{
					guiTexture.texture = TimeAttackTexure[2];
				}
				else
				{
					guiTexture.texture = TimeAttackTexure[0];
				}
			}else
			{
				if(Axis == 1)
				{
					guiTexture.texture = SurvivalTexure[2];
				}
				else
				{
					guiTexture.texture = SurvivalTexure[0];
				}
			}
		}
		else if(guiTexture.texture == TimeAttackTexure[2] || guiTexture.texture == SurvivalTexure[2])
		{
			if(guiTexture.texture == TimeAttackTexure[2])
			{
				if(Axis == 1)
				{
					guiTexture.texture = TimeAttackTexure[3];
				}
				else
				{
					guiTexture.texture = TimeAttackTexure[1];
				}
			}
			else
			{
				if(Axis == 1)
				{
					guiTexture.texture = SurvivalTexure[0];
				}
				else
				{
					guiTexture.texture = SurvivalTexure[1];
				}
			}
		}
		else if(guiTexture.texture == TimeAttackTexure[3])
		{
			//TimeAttackMode
			if(Axis == 1)
			{
				guiTexture.texture = TimeAttackTexure[0];
			}
			else
			{
				guiTexture.texture = TimeAttackTexure[2];
			}
		}
	}
	
	public void MogaUpdate ()
	{
	timer -= Time.deltaTime;
				
	if (MogaInput.GetAxis ("Vertical") == 1 || MogaInput.GetAxis ("Vertical") == -1) 
	{
			if (timer < 0f)
			{
						UpdateSelection (MogaInput.GetAxis ("Vertical"));
						timer = 0.2f;
			}
	} 
	else if (MogaInput.GetKey (KeyCode.JoystickButton0)) 
	{
			if (timer < 0f)
			{
						ChooseSelection ();
						timer = 0.2f;
			}
	}
	
	}
	
	void Update ()
    {
		  if(MogaInput.GetControllerState() == MogaState.kStateConnected || DetectJoystics.isJoystic)  
		  MogaUpdate ();
		
    }
}
