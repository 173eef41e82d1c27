/*
 * Drives the main menu through named taps, controller steps and timed waits, then checks which
 * objects are shown, label texts, saved preferences, game-data fields, the loaded level and the
 * calls recorded by the stub services. Each test begins with Start from the base class. Most tests
 * then answer the sign-in prompt with btn_No before touching the menu, since the prompt keeps
 * MainGui hidden until it is answered.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void ForwardStepsAreUndoneByBack()
	{
		Start();
		Go("btn_No", "t_PlayGame");
		Assert.True(Shown("Layer2") && Shown("Back"));
		Go("t_NewGame", "t_TimeAttack");
		Assert.True(Shown("Layer7"));
		// Three Backs undo the three forward taps, and the Back control is hidden again once
		// Layer1 is reached.
		Go("Back", "Back", "Back");
		Assert.True(Shown("Layer1") && !Shown("Back"));
		Go("t_Settings", "t_Graphics");
		Assert.True(Shown("Layer6"));
		// Back returns to the settings layer, so t_Controls can be tapped straight away.
		Go("Back", "t_Controls");
		Assert.True(Shown("Layer5"));
		Go("Back", "Back");
		// Two Backs from Layer5 must reach Layer1 and leave Layer4 hidden, so no settings layer
		// stays open.
		Assert.True(Shown("Layer1") && !Shown("Layer4"));
	}

	[Fact]
	public void MapSelectionOpensThePanelOfTheChosenSize()
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_TimeAttack", "t_TA_MapSel");
		// Opening the map panel hides both Layer7 and the Back control, so btn_Back on the panel
		// is the way out.
		Assert.True(Shown("g_MapSelection") && !Shown("Layer7") && !Shown("Back"));
		// One tap on the map size changes which panel the next map selection opens.
		Go("btn_Back", "t_TA_MapSize", "t_TA_MapSel");
		Assert.True(Shown("g_MapSelection_Large") && !Shown("g_MapSelection"));
	}

	[Fact]
	public void BackOnTheTopLayerOpensTheQuitMenu()
	{
		Start();
		Go("btn_No", "Exit");
		Assert.True(Shown("g_QuitMenu"));
		// The count includes the one call made at menu start, shown in
		// OfferwallAndAnalyticsAtTheMenu, so reaching Exit adds exactly one more.
		Assert.Equal(2, UnityAndroid.MobilecoreAndroid.Told.Count);
		Go("btn_QuitNo");
		Assert.False(Shown("g_QuitMenu"));
		Go("Exit", "btn_QuitYes");
		Assert.True(Application.quit);
		Assert.Contains("session ended", NerdFlurry.Told);
	}

	[Fact]
	public void FlatMenu()
	{
		// The flat variant is registered before Start, so scene 0 is loaded from it rather than
		// from the default registration made in the base constructor.
		Scenes.Register(flat: true);
		Start();
		Go("t_NewGame");
		Assert.True(Shown("t_Survival") && Shown("t_TimeAttack") && Shown("t_Back") && !Shown("t_NewGame") && !Shown("t_Settings"));
		Go("t_Survival");
		Assert.True(Shown("MapSelection"));
		Go("t_Back");
		Assert.True(Shown("t_NewGame") && Shown("t_Settings") && !Shown("t_Survival"));
		Go("t_Settings");
		Assert.True(Shown("Difficulty") && Shown("Shadows") && !Shown("t_NewGame"));
		Go("t_Back");
		Assert.True(Shown("t_NewGame") && !Shown("Difficulty"));
		// Restarting reloads scene 0, so t_Back is tapped on the top level, where it quits instead
		// of navigating.
		Start();
		Go("t_Back");
		Assert.True(Application.quit);
	}

	[Fact]
	public void NewSurvival()
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_Survival");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(("Survival", "New", 8, 0), (cGameData.cCurentMode, cGameData.cSurvivalMode, cGameData.cAmmoCount, cGameData.cSkinsCount));
		// The scene index and ammo are also written to the keys that
		// ContinueLoadsTheSavedRunAndSkipsTheObjectives seeds before it continues a run.
		Assert.Equal((1, 8), (PlayerPrefs.GetInt("CurentScene"), PlayerPrefs.GetInt("AmmoCount")));
	}

	[Fact]
	public void ContinueWithoutASaveShowsAnErrorForThreeSeconds()
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_Continue");
		Assert.Contains("No saved game found!", GUI.drawn);
		// The error stays drawn until three seconds pass, and no level is loaded meanwhile.
		Go("wait:3");
		Assert.DoesNotContain("No saved game found!", GUI.drawn);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ContinueLoadsTheSavedRunAndSkipsTheObjectives()
	{
		// Seeding these keys gives Continue a save: scene 3 must load under the name forest, and
		// the ammo and skin counts must reach the HUD labels.
		PlayerPrefs.SetInt("CurentScene", 3);
		PlayerPrefs.SetInt("AmmoCount", 20);
		PlayerPrefs.SetInt("SkinsCount", 4);
		Start();
		Go("btn_No", "t_PlayGame", "t_Continue", "wait:1");
		Assert.Equal("forest", Application.loadedLevelName);
		Assert.Equal(("Survival", "Continue"), (cGameData.cCurentMode, cGameData.cSurvivalMode));
		Assert.False(Shown("g_Objective"));
		Assert.Equal(("20", "4"), (Text("g_AmmoText"), Text("g_SkinsText")));
	}

	[Fact]
	public void TimeAttackOptions()
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_TimeAttack", "t_TA_MapSize");
		Assert.Equal("Map - Large", Text("t_TA_MapSize"));
		// From Large, one more map-size tap gives Small, and two time taps move the time from the
		// 180 set by the base class to 420, labelled 7 min.
		Go("t_TA_MapSize", "t_TA_Time", "t_TA_Time");
		Assert.Equal("Map - Small", Text("t_TA_MapSize"));
		Assert.Equal("Time - 7 min", Text("t_TA_Time"));
		Assert.Equal(420, cGameData.cTimeAttackTime);
		// Two further taps wrap the time back to 180.
		Go("t_TA_Time", "t_TA_Time");
		Assert.Equal(180, cGameData.cTimeAttackTime);
	}

	[Fact]
	public void SmallAndLargeMaps()
	{
		Start();
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_TimeAttack", "t_TA_MapSel", "btn_Highscores");
		Assert.Contains("board shown", Highscores.Told);
		Go("btn_Back");
		Assert.True(Shown("Layer7") && Shown("Back") && !Shown("g_MapSelection"));
		// With the size toggled, btn_River loads level 6 and starts a new Time Attack run with 99
		// ammo.
		Go("t_TA_MapSize", "t_TA_MapSel", "btn_River");
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal(("TimeAttack", "New", 99, 0), (cGameData.cCurentMode, cGameData.cSurvivalMode, cGameData.cAmmoCount, cGameData.cSkinsCount));
	}

	[Fact]
	public void SettingsCycleAndSave()
	{
		Start();
		Go("btn_No", "t_Settings", "t_Controls", "t_Sensitivity");
		Assert.Equal("Sensitivity - 4", Text("t_Sensitivity"));
		Assert.Equal(4, PlayerPrefs.GetInt("cSensitivity"));
		Go("Back", "t_Graphics", "t_ViewDetails");
		Assert.Equal("View Details - 6", Text("t_ViewDetails"));
		Assert.Equal(6, PlayerPrefs.GetInt("cQuality"));
	}

	[Fact]
	public void ApplySettingsResetsEachValueOutOfItsOwnRange()
	{
		PlayerPrefs.SetInt("cTexureQuality", 1);
		PlayerPrefs.SetInt("cSensitivity", 12);
		PlayerPrefs.SetInt("cQuality", 15);
		Start();
		// The first run sets 12 and 15, which startup replaces with 3 and 5. The second run sets 8
		// and 9, which it keeps, so each key is tested against its own bound.
		Assert.Equal((3, 5, 1), (PlayerPrefs.GetInt("cSensitivity"), PlayerPrefs.GetInt("cQuality"), QualitySettings.masterTextureLimit));
		PlayerPrefs.SetInt("cTexureQuality", 7);
		PlayerPrefs.SetInt("cSensitivity", 8);
		PlayerPrefs.SetInt("cQuality", 9);
		Start();
		Assert.Equal((8, 9, 2), (PlayerPrefs.GetInt("cSensitivity"), PlayerPrefs.GetInt("cQuality"), QualitySettings.masterTextureLimit));
	}

	[Fact]
	public void MoreGamesOpensTheStore()
	{
		Start();
		Go("btn_No", "t_MoreGames");
		Assert.StartsWith("https://play.google.com/store/apps/details", Application.openedURL);
	}

	[Fact]
	public void SignInPromptHidesTheMenuUntilAnswered()
	{
		Start();
		Assert.False(Shown("MainGui"));
		Go("btn_Yes");
		Assert.True(Shown("MainGui") && !Shown("g_SignIn"));
		Assert.Equal(new[] { "login" }, Highscores.Told);
	}

	[Fact]
	public void OfferwallAndAnalyticsAtTheMenu()
	{
		PlayerPrefs.SetInt("cMainMenu_Ads", 1);
		Start();
		// Startup consumes the ads flag by resetting it to 0, makes one offerwall call and logs
		// the session start before the Main Menu event.
		Assert.Equal(0, PlayerPrefs.GetInt("cMainMenu_Ads"));
		Assert.Single(UnityAndroid.MobilecoreAndroid.Told);
		Assert.Equal(new[] { "session started", "event Main Menu" }, NerdFlurry.Told);
	}

	[Fact]
	public void StickAndButtonsDriveTheMenu()
	{
		Start();
		Go("btn_No", "t_PlayGame", "moga:A", "moga:B", "moga:A", "moga:down");
		// An empty Errors shows that none of the stick or button steps raised an exception or sent
		// a message with no receiver.
		Assert.Equal("", Errors.ToString());
		// The highlighted item is drawn red, and moga:up then moves the highlight from t_PlayGame
		// to t_Settings.
		Assert.Equal(Color.red, Get("t_PlayGame").renderer.material.color);
		Go("moga:up");
		Assert.Equal(Color.red, Get("t_Settings").renderer.material.color);
		Go("moga:A");
		Assert.True(Shown("Layer4"));
		Go("moga:B");
		Assert.True(Shown("Layer1"));
		// B on the top layer opens the quit menu, and pressing B again closes it.
		Go("moga:B");
		Assert.True(Shown("g_QuitMenu"));
		Go("moga:B");
		Assert.False(Shown("g_QuitMenu"));
	}

	[Fact]
	public void StickCyclesTheMapPanelAndALoadsTheMap()
	{
		Start();
		// Two stick-up steps set the map panel's texture to txRock. A then loads that map, which
		// becomes level 2 in Time Attack.
		Go("btn_No", "t_PlayGame", "t_NewGame", "t_TimeAttack", "t_TA_MapSel", "moga:up", "moga:up");
		Assert.Equal("txRock", Texture("g_MapSelection"));
		Go("moga:A", "wait:1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("TimeAttack", cGameData.cCurentMode);
	}
}
