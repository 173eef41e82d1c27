using UnityEngine;

public class DetectJoystics {
	public static bool isJoystic;

	// A joystick counts as found when Input names one.
	public static void Start () {
		isJoystic = false;
		foreach(string PadName in Input.GetJoystickNames())
			if(!string.IsNullOrEmpty(PadName))
				isJoystic = true;
	}
}
