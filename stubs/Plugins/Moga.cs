// STAND-IN: the MOGA controller SDK (a device). The host connects the controller and presses its
// buttons and stick by their MOGA codes; while it is connected, registered keys and axes read
// those codes, otherwise they fall back to Input.
using System.Collections.Generic;
using UnityEngine;

public static class MogaState
{
	public const int kStateConnected = 1;
}

public static class MKeyCode
{
	public const KeyCode A = KeyCode.JoystickButton0;
	public const KeyCode B = KeyCode.JoystickButton1;
}

public static class MogaInput
{
	public static bool connected;
	public static readonly HashSet<int> pressed = new HashSet<int>();
	public static readonly Dictionary<int, float> stick = new Dictionary<int, float>();
	static readonly Dictionary<KeyCode, int> keyCodes = new Dictionary<KeyCode, int>();
	static readonly Dictionary<string, int> axisCodes = new Dictionary<string, int>();

	public static void Clear() { connected = false; pressed.Clear(); stick.Clear(); keyCodes.Clear(); axisCodes.Clear(); }
	public static int GetControllerState() { return connected ? MogaState.kStateConnected : 0; }
	public static string[] GetJoystickNames() { return Input.GetJoystickNames(); }
	public static void RegisterInputKey(KeyCode key, int mogaCode) { keyCodes[key] = mogaCode; }
	public static void RegisterInputAxis(string axisName, int mogaCode) { axisCodes[axisName] = mogaCode; }

	public static bool GetKey(KeyCode key)
	{
		return connected && keyCodes.TryGetValue(key, out int code) ? pressed.Contains(code) : Input.GetKey(key);
	}
	public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
	public static float GetAxis(string axisName)
	{
		if (connected && axisCodes.TryGetValue(axisName, out int code))
			return stick.TryGetValue(code, out float value) ? value : 0;
		return Input.GetAxis(axisName);
	}
}
