using UnityEngine;


#if UNITY_IPHONE
#endif

public class MainMenuMoga : MonoBehaviour
{

	private bool mogaPro;
	private bool padFound;

	public GameObject Layer1;
	public GameObject Layer2;
	public GameObject Layer3;
	public GameObject Layer4;
	public GameObject Layer5;
	public GameObject Layer6;
	public GameObject Layer7;
	public GameObject Back;
	public GameObject Exit;
	public GameObject ExitUI;
	public GameObject ExitUI_BTN_YES;
	public GameObject ExitUI_BTN_NO;
	
	public GameObject HighScoresUI;
	public GameObject HighScoresUI_BTN_YES;
	public GameObject HighScoresUI_BTN_NO;
	
	public GameObject MainGui;
	
	public GameObject[] Childs;
	
	public Texture2D[] TimeAttackTexure;
	public Texture2D[] TimeAttackLargeTexure;
	
	public GameObject TimeAttackUI;
	public GameObject TimeAttackLargeUI;
	
	public GameObject TA_button;
	public GameObject TALarge_button;
	
	private int ButtonA;
	private float timer = 0.2f;
	private string[] mPadName;												
	
	void Start ()
	{
		mPadName = MogaInput.GetJoystickNames();
		Childs = new GameObject[3];

	}
	
	
	public void setActiveLayer()
	{
		if(Layer1.activeSelf)
		{
			Childs[0] = GameObject.Find("t_PlayGame");
			Childs[1] = GameObject.Find("t_Settings");
			Childs[2] = GameObject.Find("t_MoreGames");
		}
		else if(Layer2.activeSelf)
		{
			Childs[0] = GameObject.Find("t_NewGame");
			Childs[1] = GameObject.Find("t_Continue");
		}
		else if(Layer3.activeSelf)
		{
			Childs[0] = GameObject.Find("t_Survival");
			Childs[1] = GameObject.Find("t_TimeAttack");
		}
		else if(Layer4.activeSelf)
		{
			Childs[0] = GameObject.Find("t_Graphics");
			Childs[1] = GameObject.Find("t_Controls");
		}
		else if(Layer5.activeSelf)
		{
			Childs[0] = GameObject.Find("t_Sensitivity");
			Childs[1] = GameObject.Find("t_Sensitivity");
		}
		else if(Layer6.activeSelf)
		{
			Childs[0] = GameObject.Find("t_ViewDetails");
			Childs[1] = GameObject.Find("t_Quality");
		}
		
		if(Layer7.activeSelf)
		{
			Childs[0] = GameObject.Find("t_TA_MapSize");
			Childs[1] = GameObject.Find("t_TA_Time");
			Childs[2] = GameObject.Find("t_TA_MapSel");
		}
		
	}
	
	public void UpdateSelection(float Axis)
	{
		setActiveLayer();
		
		if(Childs[0].transform.renderer.material.color == Color.red)
		{
			if(Axis == 1)
			{
				Childs[0].transform.renderer.material.color = Color.white;
				Childs[1].transform.renderer.material.color = Color.red;
				if(Layer1.activeSelf||Layer7.activeSelf)
					Childs[2].transform.renderer.material.color = Color.white;
			}
			else
			{
				Childs[0].transform.renderer.material.color = Color.red;
				Childs[1].transform.renderer.material.color = Color.white;
				if(Layer1.activeSelf||Layer7.activeSelf)
					Childs[2].transform.renderer.material.color = Color.white;
			}
		}
		else if(Childs[1].transform.renderer.material.color == Color.red)
		{
			if(Axis == 1)
			{
				Childs[1].transform.renderer.material.color = Color.red;
				Childs[0].transform.renderer.material.color = Color.white;
				if(Layer1.activeSelf||Layer7.activeSelf)
				{
					Childs[2].transform.renderer.material.color = Color.red;
					Childs[1].transform.renderer.material.color = Color.white;
				}
			}
			else
			{
				Childs[0].transform.renderer.material.color = Color.red;
				Childs[1].transform.renderer.material.color = Color.white;
				if(Layer1.activeSelf||Layer7.activeSelf)
					Childs[2].transform.renderer.material.color = Color.white;
			}
		}
		else
		{
			if((Layer1.activeSelf||Layer7.activeSelf)&&Childs[2].transform.renderer.material.color == Color.red)
			{
				if(Axis == 1)
				{
					Childs[1].transform.renderer.material.color = Color.white;
					Childs[0].transform.renderer.material.color = Color.white;
					Childs[2].transform.renderer.material.color = Color.red;
				}
				else
				{
					Childs[0].transform.renderer.material.color = Color.white;
					Childs[1].transform.renderer.material.color = Color.red;
					Childs[2].transform.renderer.material.color = Color.white;
				}
			}
			else
			{
				if(Childs[0].transform.renderer.material.color == Childs[1].transform.renderer.material.color)
					Childs[0].transform.renderer.material.color = Color.red;
			}
		}
		
		
	}
	
	private void CallHighlighedItem()
	{
		setActiveLayer();
		if(Childs[1].transform.renderer.material.color == Color.red)
		{
			Childs[1].SendMessage("OnMouseUp");
		}
		else if(Childs[0].transform.renderer.material.color == Color.red)
		{
			Childs[0].SendMessage("OnMouseUp");
		}
		else if((Layer1.activeSelf||Layer7.activeSelf)&&Childs[2].transform.renderer.material.color == Color.red)
		{
			Childs[2].SendMessage("OnMouseUp");
		}
	}
	
	private void PressTimeAttackBtn()
	{
		string TAMap = string.Empty;
		if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[5])
		{
			TAMap ="btn_Lake";
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[6])
		{
			TAMap ="btn_RockyM";	
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[2])
		{
			TAMap ="btn_GrandCanyon";
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[3])
		{
			TAMap ="btn_Forest";
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[1])
		{
			TAMap ="btn_Back";
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[4])
		{
			TAMap ="btn_Highscores";	
		}
		
		TA_button.SendMessage("SellectMapFromMoga",TAMap);
		
	}
	
	private void PressTimeAttacLargeBtn()
	{
		string TALargeMap = string.Empty;
		if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[3])
		{
			TALargeMap ="btn_Savanna";
		}
		else if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[4])
		{
			TALargeMap ="btn_River";	
		}
		else if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[1])
		{
			TALargeMap ="btn_Back";
		}
		else if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[2])
		{
			TALargeMap ="btn_Highscores";	
		}
		
		TALarge_button.SendMessage("SellectMapFromMoga",TALargeMap);
	}
	
	
	void MogaUpdate ()
	{
		timer -= Time.deltaTime;
				
				if (MogaInput.GetKey (KeyCode.JoystickButton0)) {
						if (timer < 0f) {
							if (HighScoresUI.activeSelf) {
									HighScoresUI_BTN_YES.SendMessage ("OnMouseUp");
							} else if(TimeAttackUI.activeSelf)
							{
								PressTimeAttackBtn();
							}
							else if(TimeAttackLargeUI.activeSelf)
							{
								PressTimeAttacLargeBtn();
							}else if (ExitUI.activeSelf) {
									ExitUI_BTN_YES.SendMessage ("PressYes");
							} else
									CallHighlighedItem ();
							timer =0.2f;
						}
				} else if (MogaInput.GetKey (KeyCode.JoystickButton1)) {
							if (timer < 0f) {
							if (HighScoresUI.activeSelf) {
									HighScoresUI_BTN_NO.SendMessage ("OnMouseUp");
							} else if(TimeAttackUI.activeSelf||TimeAttackLargeUI.activeSelf)
							{
								TimeAttackUI.SetActive(false);
								TimeAttackLargeUI.SetActive(false);
								Back.SetActive(true);
								Layer7.SetActive(true);
							}
							else if (ExitUI.activeSelf) {
									ExitUI_BTN_NO.SendMessage ("PressNo");
							} else if (Layer1.activeSelf) {
									Exit.SendMessage ("OnMouseUp");
							} else
									Back.SendMessage ("OnMouseUp");
							timer = 0.2f;
					}
				} else if (MogaInput.GetAxis ("Vertical") == 1 || MogaInput.GetAxis ("Vertical") == -1) {
					if (timer < 0f) {
							if(TimeAttackUI.activeSelf)
							{
								
								SelectTimeAttack();
							}
							
							else if(TimeAttackLargeUI.activeSelf)
							{
								SelectTimeAttackLarge();
								
							}else
								UpdateSelection (MogaInput.GetAxis ("Vertical"));
							
						timer = 0.2f;
					}
				}
	}
	
	void Update ()
	{
		if(MogaInput.GetControllerState() == MogaState.kStateConnected || DetectJoystics.isJoystic)
		 MogaUpdate ();
		
	}
	
	private void SelectTimeAttack()
	{
		
		if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[0])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[5];
			}
			else
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[4];
			}
		}else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[5])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[6];
			}
			else
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[0];
			}
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[6])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[2];
			}
			else
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[5];
			}
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[2])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[3];
			}
			else
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[6];
			}
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[3])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[1];
			}
			else
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[2];
			}
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[1])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[4];
			}
			else
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[3];
			}
		}
		else if(TimeAttackUI.guiTexture.texture == TimeAttackTexure[4])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[0];
			}
			else
			{
				TimeAttackUI.guiTexture.texture = TimeAttackTexure[1];
			}
		}
		
	}
	
	
	private void SelectTimeAttackLarge()
	{
		
		if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[0])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[3];
			}
			else
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[2];
			}
		}else if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[3])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[4];
			}
			else
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[0];
			}
		}
		else if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[4])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[1];
			}
			else
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[3];
			}
		}
		else if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[1])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[2];
			}
			else
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[4];
			}
		}
		else if(TimeAttackLargeUI.guiTexture.texture == TimeAttackLargeTexure[2])
		{
			if(MogaInput.GetAxis("Vertical") == 1)
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[0];
			}
			else
			{
				TimeAttackLargeUI.guiTexture.texture = TimeAttackLargeTexure[1];
			}
		}
		
	}
	
	void OnGUI ()
	{
		
	}
	
	void DebugInfo ()
	{
		GUI.Box (new Rect (0f, 130f, 320f, 350f), "Debug");
		GUI.Label (new Rect (0f, 190f, 300f, 30f), "Button A : " + MogaInput.GetKeyDown (KeyCode.JoystickButton0));
		GUI.Label(new Rect (0f, 220f, 300f, 30f), "Times Pressed : " + ButtonA);
	}
}
