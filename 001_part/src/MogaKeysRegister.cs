using UnityEngine;


#if UNITY_IPHONE
#endif
	
public class MogaKeysRegister : MonoBehaviour 
{
	private bool AllocatedKeys;
	void Start () 
	{
		
		AllocatedKeys = false;
		DetectJoystics.Start();
		DontDestroyOnLoad(gameObject);
	}
	
	private void setKeys()
	{
			
			MogaInput.RegisterInputKey(KeyCode.JoystickButton0,96);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton1,97);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton2,99);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton3,100);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton4,102);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton5,103);
			
			MogaInput.RegisterInputKey(KeyCode.JoystickButton6,109);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton7,108);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton8,106);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton9,107);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton10,104);
			MogaInput.RegisterInputKey(KeyCode.JoystickButton11,105);
			
			
			MogaInput.RegisterInputAxis("Horizontal",0);
			MogaInput.RegisterInputAxis("Vertical",1);
			
			
			if(MogaInput.GetControllerState() == MogaState.kStateConnected)
			{
				MogaInput.RegisterInputAxis("LookHorizontal",11);
				MogaInput.RegisterInputAxis("LookVertical",14);
				
				MogaInput.RegisterInputAxis("L2",17);
				MogaInput.RegisterInputAxis("R2",18);
			}else 
			{
				MogaInput.RegisterInputAxis("LookHorizontal",3);
				MogaInput.RegisterInputAxis("LookVertical",4);
				
				MogaInput.RegisterInputAxis("L2",7);
				MogaInput.RegisterInputAxis("R2",8);
			}
	}
	
	void FixedUpdate () 
	{
		if(MogaInput.GetControllerState() == MogaState.kStateConnected && !AllocatedKeys || !AllocatedKeys && DetectJoystics.isJoystic)
		{
			setKeys();
			AllocatedKeys = true;
		}
	}
}
