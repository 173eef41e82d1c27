/*
 * Base for the menu tests: its constructor resets the engine, the input, the recorded stub calls
 * and the game-data statics before each test, and its helpers load the menu, feed steps and look
 * objects up by name. Because this state is static, test parallelization is turned off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh at the main menu, as the host does, and plays steps.</summary>
public abstract class Play
{
	/// <summary>What the engine wrote on stderr during the test: messages with no receiver, and exceptions.</summary>
	protected static StringWriter Errors;

	protected Play()
	{
		// A fresh writer per test keeps earlier tests' output out of Errors.
		Console.SetError(Errors = new StringWriter());
		Engine.Clear();
		MogaInput.Clear();
		NerdFlurry.Told.Clear();
		UnityAndroid.MobilecoreAndroid.Told.Clear();
		Highscores.Told.Clear();
		GiftizBinding.Told.Clear();
		DetectJoystics.isJoystic = false;
		cGameData.cCurentMode = "";
		cGameData.cSurvivalMode = "New";
		cGameData.cTimeAttackTime = 180;
		Ammo_Pickup.SKINS = 0;
		(Screen.width, Screen.height) = (800, 480);
		Scenes.Register();
	}

	protected static void Start()
	{
		Engine.Load(0);
		// One step after loading lets tests assert startup effects right after Start.
		Engine.Step();
	}

	protected static void Go(params string[] steps)
	{
		foreach (string step in steps) Program.Play(step);
	}

	protected static bool Shown(string name) { return GameObject.Find(name) != null; }
	protected static GameObject Get(string name) { return GameObject.Find(name); }
	protected static string Text(string name)
	{
		GameObject g = Get(name);
		// A TextMesh is read first, and objects without one fall back to guiText.
		return g.GetComponent<TextMesh>()?.text ?? g.guiText.text;
	}
	protected static string Texture(string name) { return Get(name).guiTexture.texture.name; }

	protected static void Survival(params string[] more)
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_Survival", "wait:1", "g_Objective", "g_Objective");
		Go(more);
	}

	protected static void TimeAttack(params string[] more)
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_TimeAttack", "t_TA_MapSel", "btn_Lake", "wait:1", "g_Objective", "g_Objective");
		Go(more);
	}

	protected static int Animals() { return GameObject.FindGameObjectsWithTag("animal").Length; }
}
