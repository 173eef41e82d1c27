using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads the main menu (the flat one when the first argument is flat), then
/// takes each argument as a step and prints what it changed. A step is an object to click, wait:S,
/// moga:A|B|up|down, pad:A|B|up|down (a joystick that is not a MOGA), msg:Object.Method[:value],
/// hit:Object (the hunter walks into it), walk:X,Z (the hunter goes there), gui:Label (a GUILayout
/// button), drag:DX (a finger drag).
/// </summary>
public static class Program
{
	static Dictionary<string, string> shown = new Dictionary<string, string>();

	public static void Main(string[] args)
	{
		Engine.Clear();
		bool flat = args.FirstOrDefault() == "flat";
		Scenes.Register(flat);
		if (flat) args = args.Skip(1).ToArray();
		if (args.Any(a => a.StartsWith("pad:"))) Input.joystickNames = new[] { "Gamepad" };
		Engine.Load(0);
		// Steps are half a second apart, the first too, so the menu's controller delay has passed.
		Engine.Run(0.5f);
		Report("start");
		foreach (string arg in args)
		{
			Play(arg);
			Report(arg);
		}
	}

	public static void Play(string step)
	{
		string[] parts = step.Split(':', 2);
		switch (parts[0])
		{
			case "wait":
				Engine.Run(float.Parse(parts[1], CultureInfo.InvariantCulture));
				return;
			case "moga":
				if (!MogaInput.connected) { MogaInput.connected = true; Engine.Run(0.5f); }
				if (parts[1] == "A" || parts[1] == "B") MogaInput.pressed.Add(parts[1] == "A" ? 96 : 97);
				else MogaInput.stick[1] = parts[1] == "up" ? 1 : -1;
				Engine.Step();
				MogaInput.pressed.Clear();
				MogaInput.stick.Clear();
				break;
			case "pad":
				if (parts[1] == "A" || parts[1] == "B") Input.keys.Add(parts[1] == "A" ? KeyCode.JoystickButton0 : KeyCode.JoystickButton1);
				else Input.axes["Vertical"] = parts[1] == "up" ? 1 : -1;
				Engine.Step();
				Input.keys.Clear();
				Input.axes.Clear();
				break;
			case "msg":
				int dot = parts[1].LastIndexOf('.');
				string[] call = parts[1].Substring(dot + 1).Split(':', 2);
				// An inactive receiver is shown first, as the scripts' own senders do (g_CountDown, g_Shop).
				GameObject target = Engine.Live().FirstOrDefault(g => g.name == parts[1].Substring(0, dot));
				if (target == null) Console.WriteLine("  no object " + parts[1].Substring(0, dot));
				else { target.SetActive(true); target.SendMessage(call[0], call.Length > 1 ? Value(call[1]) : null); }
				break;
			case "hit":
				var hit = new ControllerColliderHit { gameObject = GameObject.Find(parts[1]) };
				if (hit.gameObject == null) Console.WriteLine("  no active object " + parts[1]);
				else GameObject.Find("mobile FPS").SendMessage("OnControllerColliderHit", hit);
				break;
			case "walk":
				float[] xz = Array.ConvertAll(parts[1].Split(','), n => float.Parse(n, CultureInfo.InvariantCulture));
				GameObject.Find("mobile FPS").transform.position = new Vector3(xz[0], 0, xz[1]);
				break;
			case "gui":
				GUILayout.pressed.Add(parts[1]);
				break;
			case "drag":
				float dx = float.Parse(parts[1], CultureInfo.InvariantCulture);
				Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(100, 100) } };
				Engine.Step();
				Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(100 + dx, 100) } };
				Engine.Step();
				Input.touches = new Touch[0];
				break;
			default:
				if (!Engine.Click(step)) Console.WriteLine("  no active object " + step);
				break;
		}
		Engine.Run(0.5f);
	}

	static object Value(string text)
	{
		if (int.TryParse(text, out int i)) return i;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		return text;
	}

	/// <summary>What a player would see: panels, labels, animals, saved prefs, and what the services were told.</summary>
	static Dictionary<string, string> Snapshot()
	{
		var now = new Dictionary<string, string>();
		now["level"] = Application.loadedLevel + " " + Application.loadedLevelName;
		foreach (GameObject g in Engine.Live().Where(g => g.active))
		{
			string key = g.name;
			for (int n = 2; now.ContainsKey(key); n++) key = g.name + " #" + n;
			var animal = g.GetComponent<AnimalControl>();
			if (g.name.StartsWith("Layer") || g.name.StartsWith("pwr_") || g.name == "g_QuitMenu") now[key] = "shown";
			else if (g.guiTexture != null) now[key] = "shown [" + g.guiTexture.texture?.name + "]";
			else if (g.GetComponent<TextMesh>() != null)
				now[key] = "\"" + g.GetComponent<TextMesh>().text + "\"" + (g.renderer.material.color == Color.red ? " (red)" : "");
			else if (g.guiText != null) now[key] = "\"" + g.guiText.text.Replace("\n", ", ") + "\"";
			else if (animal != null) now[key] = animal.AnimalState + " at " + g.transform.position;
			else if (g.GetComponent<ModelSpin>() != null) now[key] = "rotation " + g.transform.rotation;
		}
		now["unlimited bullets"] = Engine.Live().Any(g => g.GetComponent<GUIControler>()?.PowerBullets == true) ? "on" : null;
		foreach (var pref in PlayerPrefs.prefs) now["pref " + pref.Key] = pref.Value.ToString();
		now["on screen"] = string.Join(" | ", GUI.drawn.Where(t => !t.StartsWith("Shoot") && t != "fill"));
		now["url opened"] = Application.openedURL;
		now["quit"] = Application.quit ? "yes" : null;
		now["analytics"] = string.Join(", ", NerdFlurry.Told);
		now["ads"] = UnityAndroid.MobilecoreAndroid.Told.Count + " x offerwall";
		now["games board"] = string.Join(", ", Highscores.Told);
		now["giftiz"] = string.Join(", ", GiftizBinding.Told);
		return now;
	}

	static void Report(string step)
	{
		Console.WriteLine("> " + step);
		Dictionary<string, string> now = Snapshot();
		foreach (var line in now)
			if (!string.IsNullOrEmpty(line.Value) && (!shown.TryGetValue(line.Key, out string was) || was != line.Value))
				Console.WriteLine("  " + line.Key + ": " + line.Value);
		foreach (string gone in shown.Keys.Where(k => !string.IsNullOrEmpty(shown[k]) && string.IsNullOrEmpty(now.GetValueOrDefault(k))))
			Console.WriteLine("  " + gone + ": hidden");
		shown = now;
	}
}
