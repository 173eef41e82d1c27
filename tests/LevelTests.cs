/*
 * Plays whole sessions through the Play base class: each test builds the scene, feeds steps such
 * as clicks, waits, controller buttons and sent messages, and then checks textures, texts, shown
 * objects, saved preferences and static game fields. The first group covers the objective pages,
 * the two game modes, game over, the in-game menu, the shop and travel. The later tests cover
 * animal behaviour, kills and pickups, respawning, far-animal removal, the scope, the spinning
 * menu model and the debug panel. Static fields such as cGameData.cTimeAttackTime and
 * Ammo_Pickup.SKINS are set directly before or during a run to reach a case quickly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Finds the player object by name and returns its GUIControler, which holds the game mode and
	/// the power-up flags.
	/// </summary>
	static GUIControler Controller() { return Get("mobile FPS").GetComponent<GUIControler>(); }

	[Fact]
	public void ObjectivesThenPlayWithTheModesAmmo()
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_TimeAttack", "t_TA_MapSel", "btn_Forest", "wait:1");
		Assert.Equal("texureHowTo", Texture("g_Objective"));
		Assert.False(Shown("mobile FPS"));
		Go("g_Objective");
		Assert.Equal("texureTimeAttack", Texture("g_Objective"));
		Go("g_Objective");
		Assert.True(Shown("mobile FPS") && Shown("g_TimeText") && !Shown("g_Objective"));
		// The tuple compares the mode name, the ammo text and the static ammo count together, so
		// Time Attack must start the player with 99 bullets in both places.
		Assert.Equal(("TimeAttack", "99", 99), (Controller().GameMode, Text("g_AmmoText"), Ammo_Pickup.BULLET_AMMO));
	}

	[Fact]
	public void AJoystickGetsItsOwnHowToPageAndAPressesOn()
	{
		// The joystick name is set before Start so that the game sees a controller from the first
		// frame and picks the controller how-to page.
		Input.joystickNames = new[] { "Gamepad" };
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_Survival", "wait:1");
		Assert.Equal("texureHowToShield", Texture("g_Objective"));
		Go("pad:A", "wait:1");
		Assert.Equal("texureSRVL", Texture("g_Objective"));
		Assert.False(Shown("g_TimeText"));
	}

	[Fact]
	public void CountdownRunsOnlyInPlayAndEndsTheGame()
	{
		cGameData.cTimeAttackTime = 90;
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_TimeAttack", "t_TA_MapSel", "btn_Lake", "wait:30", "g_Objective", "g_Objective", "wait:1");
		// Starting from 90 seconds, only a second or two has been taken off, so the display reads
		// 01:28 rather than about 00:59; this shows that the 30 seconds spent before the objective
		// pages closed did not count.
		Assert.Equal("01:28", Text("g_TimeText"));
		Go("wait:90");
		Assert.Equal("00:00", Text("g_TimeText"));
		Assert.True(Shown("g_GameOver"));
	}

	[Fact]
	public void TimeAttackGameOverPublishesTheScoreAndReplays()
	{
		cGameData.cTimeAttackTime = 2;
		TimeAttack("msg:g_AmmoText.incTotalShoots", "msg:g_AmmoText.incTotalShoots", "msg:rabbit(Clone).BulletHit:2", "wait:3");
		Assert.Contains("score 199", Highscores.Told);
		// Two shots and one kill give 1 / 2 = 50% accuracy.
		Assert.StartsWith("Shots: 2\nKills: 1\nSkins: 0\nAccuracy: 50%", Text("g_StaticsText"));
		Assert.Equal(2, UnityAndroid.MobilecoreAndroid.Told.Count);
		Go("btn_Highscores");
		Assert.Contains("board shown", Highscores.Told);
		Go("btn_Replay");
		Assert.False(Shown("g_GameOver"));
		Assert.Equal(("99", 99), (Text("g_AmmoText"), Ammo_Pickup.BULLET_AMMO));
	}

	[Fact]
	public void SurvivalGameOverResetsTheSaveAndGoesToTheMenu()
	{
		Survival("msg:g_GameOver.GameOverTitleScreen");
		Assert.Equal("texureSRVL", Texture("g_GameOver"));
		Assert.Equal("Shots: 0\nKills: 0\nSkins: 0\nAccuracy: 0%\nLongest kill: 0", Text("g_StaticsText"));
		// After a Survival game over, the save holds scene 1, 8 bullets and 0 skins.
		Assert.Equal((1, 8, 0), (PlayerPrefs.GetInt("CurentScene"), PlayerPrefs.GetInt("AmmoCount"), PlayerPrefs.GetInt("SkinsCount")));
		Go("btn_MainMenu", "wait:1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ControllerWalksTheGameOverButtons()
	{
		cGameData.cTimeAttackTime = 1;
		TimeAttack("wait:2", "moga:down");
		Assert.Equal("texureTimeAttack_Highscores", Texture("g_GameOver"));
		Go("moga:A");
		Assert.Contains("board shown", Highscores.Told);
		Go("moga:up", "moga:A");
		Assert.False(Shown("g_GameOver"));
		Assert.Equal("99", Text("g_AmmoText"));
	}

	[Fact]
	public void InGameMenuQuitSavesTheSurvivalRun()
	{
		Survival("btn_InGameMenu");
		Assert.True(Shown("g_InGameMenu") && !Shown("mobile FPS"));
		Go("g_AmmoText");
		// The ammo text is edited while the menu is open; the next assertion shows that Resume
		// reads the count back from this text.
		Get("g_AmmoText").guiText.text = "13";
		Go("btn_Resume");
		Assert.True(Shown("mobile FPS") && !Shown("g_InGameMenu"));
		Assert.Equal(13, Ammo_Pickup.BULLET_AMMO);
		Go("btn_InGameMenu", "btn_Quit", "wait:1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal((1, 13), (PlayerPrefs.GetInt("CurentScene"), PlayerPrefs.GetInt("AmmoCount")));
		Assert.Equal(2, UnityAndroid.MobilecoreAndroid.Told.Count);
	}

	[Fact]
	public void TimeAttackRefusesShopAndTravel()
	{
		TimeAttack("btn_InGameMenu", "btn_Shop", "btn_Travel");
		// In Time Attack, Shop and Travel are refused, so the menu stays shown and neither page
		// opens.
		Assert.True(Shown("g_InGameMenu") && !Shown("g_Shop") && !Shown("g_Travel"));
	}

	[Fact]
	public void ControllerOpensTheMenuAndPicksTravel()
	{
		Survival("msg:mobile FPS.MogaUpdate:1");
		Assert.True(Shown("g_InGameMenu"));
		Go("msg:btn_InGameMenu.OnMouseUp", "moga:up");
		Assert.Equal("menu_Travel", Texture("g_InGameMenu"));
		Go("moga:A");
		Assert.True(Shown("g_Travel") && !Shown("g_InGameMenu"));
	}

	[Fact]
	public void ShopSpendsSkins()
	{
		Survival();
		Ammo_Pickup.SKINS = 13;
		Go("btn_InGameMenu", "btn_Shop", "btn_BuyBullets");
		// Buying bullets takes one skin, so 13 skins become 12.
		Assert.Equal(("12", "13"), (Text("g_SkinsText"), Text("g_AmmoText")));
		Go("btn_DoubleSkins", "btn_UnlimitedBullets");
		// DoubleSkins and UnlimitedBullets together use the remaining 12 skins, so the next
		// purchase must fail with the message drawn by OnGUI.
		Assert.Equal(0, Ammo_Pickup.SKINS);
		Assert.True(Shown("pwr_DoubleSkins") && Shown("pwr_UnlimitedBullets"));
		Go("btn_BuyBullets");
		Assert.Contains("Insufficient Skins!", GUI.drawn);
		Go("btn_Back", "btn_Resume", "wait:1");
		Assert.True(Controller().PowerBullets);
		Go("wait:60");
		// The unlimited-bullets power lasts less than 60 seconds of play.
		Assert.False(Controller().PowerBullets);
		Assert.False(Shown("pwr_UnlimitedBullets") || Shown("pwr_DoubleSkins"));
	}

	[Fact]
	public void PowerTimerPausesWhileTheMenuIsOpen()
	{
		Survival();
		Ammo_Pickup.SKINS = 5;
		Go("btn_InGameMenu", "btn_Shop", "btn_UnlimitedBullets", "wait:61", "btn_Back", "btn_Resume", "wait:30");
		// The power still holds after 61 s with the menu open and 30 s of play, which is more than
		// 60 s in total, so its timer runs only during play.
		Assert.True(Controller().PowerBullets);
	}

	[Fact]
	public void ControllerWalksTheShopBothWays()
	{
		Survival("btn_InGameMenu", "btn_Shop");
		// Each press of up moves the highlight one entry; after txBack it wraps round to
		// txGeneral, and the down loop walks the same ring backwards.
		string[] up = { "txBuyBullets", "txUnlimitedBullets", "txDoubleSkins", "txBack", "txGeneral" };
		foreach (string frame in up)
		{
			Go("moga:up");
			Assert.Equal(frame, Texture("g_Shop"));
		}
		foreach (string frame in new[] { "txBack", "txDoubleSkins", "txUnlimitedBullets", "txBuyBullets", "txGeneral" })
		{
			Go("moga:down");
			Assert.Equal(frame, Texture("g_Shop"));
		}
		Go("moga:B");
		Assert.True(Shown("g_InGameMenu") && !Shown("g_Shop"));
	}

	[Fact]
	public void TravelPaysSkinsAndLoadsTheLevel()
	{
		Survival();
		Ammo_Pickup.SKINS = 30;
		(Screen.width, Screen.height) = (1280, 720);
		Go("btn_InGameMenu", "btn_Travel", "btn_Lake");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(60, Get("btn_Forest").GetComponent<g_MapSelect_srv>().CountDownStyle.fontSize);
		Go("btn_Forest");
		Assert.Contains("Insufficient Skins!", GUI.drawn);
		Go("btn_RockyM", "wait:1");
		Assert.Equal(2, Application.loadedLevel);
		// Two trips take the skins from 30 to 10; Forest was refused in between because too few
		// skins were left.
		Assert.Equal((2, 10), (PlayerPrefs.GetInt("CurentScene"), PlayerPrefs.GetInt("SkinsCount")));
		// Travel sets the mode to Survival and marks the run to continue.
		Assert.Equal(("Survival", "Continue"), (cGameData.cCurentMode, cGameData.cSurvivalMode));
		Assert.Equal(new[] { "achievement traveler" }, Highscores.Told);
	}

	[Fact]
	public void SecondPageAndController()
	{
		Survival();
		Ammo_Pickup.SKINS = 50;
		Go("btn_InGameMenu", "btn_Travel", "btn_More");
		Assert.Equal("txGeneralP2", Texture("g_Travel"));
		Go("moga:up", "moga:up");
		// Two presses of up from the second page's general frame reach the river entry.
		Assert.Equal("txRiver", Texture("g_Travel"));
		Go("moga:A", "wait:1");
		Assert.Equal(("river", 4), (Application.loadedLevelName, PlayerPrefs.GetInt("SkinsCount")));
	}

	[Fact]
	public void KillAndPickUpGiveAmmoAndSkins()
	{
		TimeAttack("msg:rabbit(Clone).BulletHit:1");
		GameObject rabbit = Get("rabbit(Clone)");
		Assert.Equal(("death", "death"), (rabbit.GetComponent<AnimalControl>().AnimalState, rabbit.animation.clip));
		Assert.True(rabbit.transform.Find("coin").gameObject.activeSelf);
		// One kill in Time Attack raises the ammo from 99 to 299, in the text and in the static
		// count alike.
		Assert.Equal(("299", 299), (Text("g_AmmoText"), Ammo_Pickup.BULLET_AMMO));
		Assert.Equal(new[] { "achievement accuracy", "achievement rabbit", "achievement hunter level" }, Highscores.Told);
		Go("hit:deer(Clone)");
		// Touching the deer, which is still alive, gives no skins.
		Assert.Equal("0", Text("g_SkinsText"));
		Go("hit:rabbit(Clone)");
		Assert.False(rabbit);
		// Picking up the rabbit's coin gives 2 skins and 50 bullets (299 to 349), removes the
		// rabbit, and leaves five animals.
		Assert.Equal(("2", "349", 5), (Text("g_SkinsText"), Text("g_AmmoText"), Animals()));
	}

	[Fact]
	public void DoubleSkinsAddTwo()
	{
		Survival();
		Ammo_Pickup.SKINS = 7;
		Go("btn_InGameMenu", "btn_Shop", "btn_DoubleSkins", "btn_Back", "btn_Resume", "msg:deer(Clone).BulletHit:3", "hit:deer(Clone)");
		// With double skins bought, 7 skins minus the 6 it costs plus 2 from the pickup gives 3.
		Assert.Equal("3", Text("g_SkinsText"));
		Assert.Equal("8", Text("g_AmmoText"));
	}

	[Fact]
	public void AnimalFleesFromANearHunterAlongAFarPath()
	{
		TimeAttack();
		GameObject deer = Get("deer(Clone)");
		Vector3 start = deer.transform.position;
		Go("walk:-20,95", "wait:1");
		var control = deer.GetComponent<AnimalControl>();
		Assert.Equal("running", control.AnimalState);
		// A fleeing animal does not take Path1 here, and the next assertion checks that it has
		// moved more than 5 units.
		Assert.NotEqual("Path1", control.currentPath);
		Assert.True(Vector3.Distance(deer.transform.position, start) > 5);
	}

	[Fact]
	public void AnimalWithNoPathNearTurnsToTheHunterAndOneWithTwoPathsFlees()
	{
		TimeAttack();
		GameObject rabbit = Get("rabbit(Clone)");
		// With no paths the rabbit cannot flee along one, so it turns towards the hunter; the
		// changed rotation is the proof.
		rabbit.GetComponent<AnimalControl>().PathName = new GameObject[0];
		rabbit.transform.position = new Vector3(0, 0, 300);
		Go("walk:0,265", "wait:1");
		Assert.Equal("running", rabbit.GetComponent<AnimalControl>().AnimalState);
		Assert.True(rabbit.transform.rotation != Quaternion.identity);
		var deer = Get("deer(Clone)").GetComponent<AnimalControl>();
		deer.PathName = new[] { Get("Path1"), Get("Path2") };
		Go("walk:-20,95", "wait:1");
		Assert.Equal("running", deer.AnimalState);
		Assert.Contains(deer.currentPath, new[] { "Path1", "Path2" });
	}

	[Fact]
	public void DeadAnimalGoesAfter45SecondsAndIsReplaced()
	{
		Survival("msg:deer(Clone).BulletHit:1");
		GameObject deer = Get("deer(Clone)");
		Go("wait:44");
		Assert.True(deer);
		Go("wait:2");
		// A dead animal is still there after 44 s and gone after 46 s, so it is removed at about
		// 45 s.
		Assert.False(deer);
		Assert.Equal(5, Animals());
		// The replacement keeps the count at five, and one animal stands at z = 130.
		Assert.Contains(GameObject.FindGameObjectsWithTag("animal"), a => a.transform.position.z == 130);
	}

	[Fact]
	public void FarIdleAnimalsAreRemovedOnlyOnLargeMaps()
	{
		Survival();
		Get("mobile FPS").transform.position = new Vector3(0, 0, -200);
		GameObject deer = Get("deer(Clone)");
		Go("wait:1");
		Assert.True(deer);
		// Level 5 is one of the large maps; the same far position that left the deer in place on
		// the first map removes it here.
		Engine.Load(5);
		Go("g_Objective", "g_Objective");
		deer = Get("deer(Clone)");
		Get("mobile FPS").transform.position = new Vector3(0, 0, -200);
		Go("wait:1");
		Assert.False(deer);
	}

	[Fact]
	public void ScopeShowsAndHides()
	{
		Survival("msg:mobile FPS.ShowScope");
		Assert.True(Shown("g_Scope"));
		Go("msg:mobile FPS.HideScope");
		Assert.False(Shown("g_Scope"));
	}

	[Fact]
	public void DragSpinsTheModelUntilItStops()
	{
		Start();
		Transform model = Get("Model").transform;
		Go("drag:40");
		Quaternion spun = model.rotation;
		Assert.True(spun != Quaternion.identity);
		Go("wait:3");
		Quaternion settled = model.rotation;
		Go("wait:1");
		// The model turns after the drag, comes to rest within 3 s, and then stays still for the
		// next second.
		Assert.True(settled != spun && settled == model.rotation);
	}

	[Fact]
	public void DebugPanelShootsTheFoundAnimals()
	{
		Survival("gui:Shoot2");
		var respawns = Get("g_Debug").GetComponent<debugsc>().respawns;
		// Shoot2 kills the animal at index 1 of the found list, and Shoot5 kills the one at index
		// 4.
		Assert.Equal("death", respawns[1].GetComponent<AnimalControl>().AnimalState);
		Go("wait:46", "gui:fill");
		// After 46 s the dead animal has been replaced, so filling the list again finds five
		// animals.
		Assert.Equal(5, Get("g_Debug").GetComponent<debugsc>().respawns.Length);
		Go("gui:Shoot5");
		Assert.Equal("death", Get("g_Debug").GetComponent<debugsc>().respawns[4].GetComponent<AnimalControl>().AnimalState);
	}
}
