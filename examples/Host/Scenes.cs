/*
 * Builds each level's objects by hand. Register hands Engine one builder per level index: Menu or
 * FlatMenu for level 0, and Level for the six hunting levels. Each builder creates objects through
 * Make, Item, Panel and Buttons, and sets script flags and texture arrays directly. It records
 * objects in a refs dictionary under the public field names the scripts declare, often with
 * several aliases for one object. It then calls Inspector last, which fills whatever GameObject
 * and Texture2D fields are still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the scenes as the editor would: the objects by the names the scripts look up, the scripts
/// on them, and their public fields filled as the Inspector would. Art is blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Static and never cleared, so a texture name used in two levels, or in a reloaded level,
	/// gives the same instance.
	/// </summary>
	static readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
	static readonly string[] LevelNames = { "MainMenu", "lake", "rocky", "forest", "canyon", "savanna", "river" };

	/// <summary>One blank texture per name, so scripts that compare textures see the same one.</summary>
	static Texture2D Tex(string name)
	{
		if (!textures.ContainsKey(name)) textures[name] = new Texture2D(1, 1) { name = name };
		return textures[name];
	}

	/// <summary>
	/// Keeps the order of the names, so element i of the array is the texture for the i-th name.
	/// </summary>
	static Texture2D[] Texs(params string[] names) { return names.Select(Tex).ToArray(); }

	/// <summary>
	/// Parents the new object, sets its own active flag, then adds each component type in the order
	/// given; objects start active unless told otherwise.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, params Type[] parts)
	{
		var g = new GameObject(name);
		// A null parent gives a null transform, leaving the object at the root.
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		foreach (Type part in parts) g.AddComponent(part);
		return g;
	}

	/// <summary>A menu label: a renderer for its highlight and a text mesh.</summary>
	static GameObject Item(string name, GameObject parent, string text, params Type[] parts)
	{
		// Renderer and TextMesh are appended after the given scripts, so every menu label has a
		// material to tint and a text to read.
		GameObject g = Make(name, parent, true, parts.Concat(new[] { typeof(Renderer), typeof(TextMesh) }).ToArray());
		g.GetComponent<TextMesh>().text = text;
		return g;
	}

	static GameObject Panel(string name, string texture, bool active = false, params Type[] parts)
	{
		// Unlike Make, a panel starts inactive by default, and its texture is the shared one for
		// that name.
		GameObject g = Make(name, null, active, parts.Concat(new[] { typeof(GUITexture) }).ToArray());
		g.guiTexture.texture = Tex(texture);
		return g;
	}

	/// <summary>
	/// Every child gets the same script type; returning the parent lets a call be nested inside a
	/// refs assignment, as the map, shop and travel panels do.
	/// </summary>
	static GameObject Buttons(GameObject parent, Type script, params string[] names)
	{
		foreach (string name in names) Make(name, parent, true, script);
		return parent;
	}

	/// <summary>
	/// Used after Buttons to pull single buttons out by name, since groups such as btnSRV and
	/// btnTimeAttack reuse the same child names.
	/// </summary>
	static GameObject Child(GameObject parent, string name) { return parent.transform.Find(name).gameObject; }

	/// <summary>Fills each empty GameObject field from refs by the field's name, and each empty texture field.</summary>
	static void Inspector(Dictionary<string, GameObject> refs)
	{
		// Live() includes inactive objects (Program filters by active itself), so hidden panels
		// get their fields filled too.
		foreach (GameObject g in Engine.Live())
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
				foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					// A field already set is left alone, which is why values assigned by a builder
					// before this call, such as Back_button, survive.
					if (f.GetValue(b) != null) continue;
					// Filled only when a refs key equals the field name exactly; a GameObject
					// field with no matching key stays null.
					if (f.FieldType == typeof(GameObject) && refs.ContainsKey(f.Name)) f.SetValue(b, refs[f.Name]);
					// Any still-null Texture2D field gets a blank texture named after the field,
					// whether or not refs mentions it.
					if (f.FieldType == typeof(Texture2D)) f.SetValue(b, Tex(f.Name));
				}
	}

	/// <summary>Level 0 is the layered main menu, or the flat one.</summary>
	public static void Register(bool flat = false)
	{
		// The choice between the two menus is made once, at registration; both are named
		// "MainMenu".
		Engine.SetLevel(0, LevelNames[0], flat ? FlatMenu : Menu);
		// Levels 1 to 6 share one builder and differ only in name, so level 3 is "forest" with the
		// same objects as "lake".
		for (int level = 1; level < LevelNames.Length; level++) Engine.SetLevel(level, LevelNames[level], Level);
	}

	/// <summary>Level 0: the layered main menu.</summary>
	static void Menu()
	{
		var refs = new Dictionary<string, GameObject>();
		GameObject wall = Make("Menu Wall", null, true, typeof(AudioSource), typeof(ShowAds));
		// Set directly because Inspector fills only GameObject and Texture2D fields.
		wall.GetComponent<ShowAds>().isMainMenu = true;
		refs["Wall"] = wall;
		Make("Flurry", null, true, typeof(NerdFlurryUI));
		Make("MogaKeys", null, true, typeof(MogaKeysRegister));
		Make("Settings", null, true, typeof(ApplySettings));
		Make("Model", null, true, typeof(ModelSpin));
		refs["Highscores"] = Make("Highscores", null, true, typeof(Highscores));
		// Registered but inactive.
		refs["LoadingScreen"] = Make("LoadingScreen", null, false);
		GameObject gui = refs["MainGui"] = Make("MainGui");
		// Seven layers under MainGui; only Layer1 (i == 1) starts active.
		for (int i = 1; i <= 7; i++) refs["Layer" + i] = Make("Layer" + i, gui, i == 1);
		// The same label serves fields named Back and BackBtn; it starts hidden until g_Forward's
		// first step shows it.
		refs["Back"] = refs["BackBtn"] = Item("Back", gui, "Back", typeof(g_Back));
		refs["Back"].SetActive(false);
		refs["Exit"] = Item("Exit", gui, "Exit", typeof(g_Back));
		Item("t_PlayGame", refs["Layer1"], "Play Game", typeof(g_Forward));
		Item("t_Settings", refs["Layer1"], "Settings", typeof(g_Forward));
		Item("t_MoreGames", refs["Layer1"], "More Games", typeof(g_MoreGames));
		Item("t_NewGame", refs["Layer2"], "New Game", typeof(g_Forward));
		Item("t_Continue", refs["Layer2"], "Continue", typeof(g_ContinueSurvival));
		Item("t_Survival", refs["Layer3"], "Survival", typeof(g_StartSurvival));
		Item("t_TimeAttack", refs["Layer3"], "Time Attack", typeof(g_Forward));
		Item("t_Graphics", refs["Layer4"], "Graphics", typeof(g_Forward));
		Item("t_Controls", refs["Layer4"], "Controls", typeof(g_Forward));
		Item("t_Sensitivity", refs["Layer5"], "", typeof(g_Sensitivity));
		Item("t_ViewDetails", refs["Layer6"], "", typeof(g_GameQuality));
		Item("t_Quality", refs["Layer6"], "Quality");
		// Starts as "Map - Small", so g_Forward's comparison with "Map - Large" opens the small
		// map panel until this text changes.
		Item("t_TA_MapSize", refs["Layer7"], "Map - Small", typeof(g_Map_Size));
		// Matches cGameData's default of 180 seconds.
		Item("t_TA_Time", refs["Layer7"], "Time - 3 min", typeof(g_TA_Time));
		Item("t_TA_MapSel", refs["Layer7"], "Select Map", typeof(g_Forward));

		// The quit menu is inactive at start and answers to QuitMenu and ExitUI.
		GameObject quit = refs["QuitMenu"] = refs["ExitUI"] = Make("g_QuitMenu", null, false);
		refs["ExitUI_BTN_YES"] = Make("btn_QuitYes", quit, true, typeof(g_QuitMenu));
		refs["ExitUI_BTN_NO"] = Make("btn_QuitNo", quit, true, typeof(g_QuitMenu));
		// Only the yes button gets isYes; the no button keeps false and so hides the menu.
		refs["ExitUI_BTN_YES"].GetComponent<g_QuitMenu>().isYes = true;

		// The sign-in panel is the one panel active when the menu loads.
		GameObject signIn = refs["ServicesGUI"] = refs["HighScoresUI"] = Panel("g_SignIn", "GooglePlay", true);
		refs["HighScoresUI_BTN_YES"] = Make("btn_Yes", signIn, true, typeof(btn_SignIn));
		refs["HighScoresUI_BTN_NO"] = Make("btn_No", signIn, true, typeof(btn_SignIn));
		// Both answer buttons get the same three textures in the same order.
		foreach (string answer in new[] { "HighScoresUI_BTN_YES", "HighScoresUI_BTN_NO" })
			refs[answer].GetComponent<btn_SignIn>().GooglePlayTexure = Texs("GooglePlay_No", "GooglePlay_Yes", "GooglePlay");

		// Six buttons under one inactive panel, all driven by g_MappSelection; the panel fills two
		// field names.
		GameObject map = refs["MapSelection"] = refs["TimeAttackUI"] =
			Buttons(Panel("g_MapSelection", "txGeneral"), typeof(g_MappSelection), "btn_Back", "btn_Lake", "btn_RockyM", "btn_GrandCanyon", "btn_Forest", "btn_Highscores");
		GameObject large = refs["MapSelection_Large"] = refs["TimeAttackLargeUI"] =
			Buttons(Panel("g_MapSelection_Large", "txGeneral"), typeof(g_MappSelection_Large), "btn_Back", "btn_Savanna", "btn_River", "btn_Highscores");
		// The TA_button field gets the small panel's Lake button and TALarge_button the large
		// panel's Savanna button.
		refs["TA_button"] = Child(map, "btn_Lake");
		refs["TALarge_button"] = Child(large, "btn_Savanna");

		// Texture arrays are set here, before Inspector, so they are kept as given.
		var moga = Make("MainMenuMoga", null, true, typeof(MainMenuMoga)).GetComponent<MainMenuMoga>();
		moga.TimeAttackTexure = Texs("txGeneral", "txBack", "txCanyon", "txForest", "txHighscores", "txLake", "txRock");
		moga.TimeAttackLargeTexure = Texs("txGeneral", "txBack", "txHighscores", "txSavanna", "txRiver");
		// Runs last, once every menu object exists.
		Inspector(refs);
	}

	/// <summary>Level 0 as the flat menu (MenuItem): New Game, Settings and Back shown, the rest hidden.</summary>
	static void FlatMenu()
	{
		var refs = new Dictionary<string, GameObject>();
		// names and texts are parallel arrays: index i of one labels index i of the other.
		string[] names = { "t_NewGame", "t_Settings", "t_Back", "t_Survival", "t_TimeAttack", "Difficulty", "Shadows", "MapSelection" };
		string[] texts = { "New Game", "Settings", "Back", "Survival", "Time Attack", "Difficulty", "Shadows", "Select Map" };
		for (int i = 0; i < names.Length; i++)
		{
			// The refs key drops "t_", so t_NewGame fills a field named NewGame while Difficulty
			// keeps its name.
			GameObject item = refs[names[i].Replace("t_", "")] = Item(names[i], null, texts[i], typeof(MenuItem));
			// Only the first three items (New Game, Settings, Back) start shown.
			item.SetActive(i < 3);
		}
		Inspector(refs);
	}

	/// <summary>Levels 1-6: a hunting level.</summary>
	static void Level()
	{
		var refs = new Dictionary<string, GameObject>();
		// The hunter answers to three field names and carries the ammo, MOGA and scope scripts;
		// Program finds it as "mobile FPS".
		GameObject hunter = refs["MobileController"] = refs["ControlerMobile"] = refs["Mobile_Controller"] =
			Make("mobile FPS", null, true, typeof(GUIControler), typeof(Ammo_Pickup), typeof(Moga_Middleman), typeof(ScopeCalls));
		// The PC controller exists only to be referenced, under four field names.
		refs["PCController"] = refs["ControlerPC"] = refs["PC_Controler"] = refs["PCControler"] = Make("PC FPS", null, true, typeof(AudioSource));
		refs["SpawnPoint"] = Make("PlayerSpawn");
		refs["LoadingScreen"] = refs["LoadingGUI"] = Make("LoadingScreen", null, false);
		refs["Highscores"] = Make("Highscores", null, true, typeof(Highscores));
		refs["ScoperObject"] = Panel("g_Scope", "scope");
		// The label GUIControler writes the ammo count to and reads it back from.
		Make("g_AmmoText", null, true, typeof(GUIText), typeof(AmmoCount));
		Make("g_SkinsText", null, true, typeof(GUIText));
		// The timer starts hidden; it is inactive like the game-over and shop panels.
		refs["TimeGUI"] = Make("g_TimeText", null, false, typeof(GUIText), typeof(g_CountDown));
		// The objective panel is active at start and carries three scripts.
		refs["ObjectiveUI"] = refs["GUI_Objectives"] = Panel("g_Objective", "texureHowTo", true, typeof(g_Objectives), typeof(btn_Objective), typeof(Moga_Objectives));

		GameObject root = Make("root_GameOver");
		GameObject over = refs["GameOverUI"] = Panel("g_GameOver", "texureTimeAttack", false, typeof(g_GameOver), typeof(Moga_GameOver), typeof(ShowAds));
		// Panel makes it at the root, so it is moved under root_GameOver afterwards, next to the
		// statistics text.
		over.transform.parent = root.transform;
		refs["Statistics"] = Make("g_StaticsText", root, false, typeof(GUIText), typeof(g_Statics));
		// Both button groups sit under the game-over panel and use btnGameOver; the time-attack
		// group adds a Highscores button.
		GameObject srv = refs["btnSRV"] = Buttons(Make("btnSRV", over), typeof(btnGameOver), "btn_Replay", "btn_MainMenu");
		GameObject ta = refs["btnTimeAttack"] = Buttons(Make("btnTimeAttack", over), typeof(btnGameOver), "btn_Replay", "btn_MainMenu", "btn_Highscores");
		refs["PlayAgainSRV"] = Child(srv, "btn_Replay");
		refs["MainMenuSRV"] = Child(srv, "btn_MainMenu");
		refs["PlayAgainTA"] = Child(ta, "btn_Replay");
		refs["MainMenuTA"] = Child(ta, "btn_MainMenu");
		refs["HighScores"] = Child(ta, "btn_Highscores");
		var overMoga = over.GetComponent<Moga_GameOver>();
		// Time-attack and survival texture sets differ in length: four and three.
		overMoga.TimeAttackTexure = Texs("texureTimeAttack", "texureTimeAttack_Replay", "texureTimeAttack_MainMenu", "texureTimeAttack_Highscores");
		overMoga.SurvivalTexure = Texs("texureSRVL", "texureSRVL_Replay", "texureSRVL_MainMenu");

		refs["inGameMenu_Btn"] = Make("btn_InGameMenu", null, true, typeof(inGameMenu));
		// The in-game menu panel fills three field names; its buttons live in a separate inactive
		// group.
		GameObject menu = refs["GUI_Menu"] = refs["Game_Menu"] = refs["inGameMenu"] = Panel("g_InGameMenu", "texureSRVL", false, typeof(Moga_InGameMenu));
		GameObject buttons = refs["Buttons"] = Make("g_InGameButtons", null, false);
		refs["Back"] = Make("btn_Resume", buttons, true, typeof(inGame_Back_Btn));
		refs["Quit"] = Make("btn_Quit", buttons, true, typeof(inGame_Quit_Btn));
		refs["Shop"] = Make("btn_Shop", buttons, true, typeof(inGame_Shop_Btn));
		refs["Travel"] = Make("btn_Travel", buttons, true, typeof(inGame_Travel_Btn));
		var menuMoga = menu.GetComponent<Moga_InGameMenu>();
		menuMoga.SurvivalTexure = Texs("texureSRVL", "menu_Back", "menu_Quit", "menu_Shop", "menu_Travel");
		menuMoga.TimeAttackTexure = Texs("texureTimeAttack", "menuTA_Back", "menuTA_Quit");

		GameObject shop = refs["GUI_Shop"] = refs["ShopUI"] =
			Buttons(Panel("g_Shop", "txGeneral", false, typeof(Moga_Shop)), typeof(g_Shop), "btn_Back", "btn_BuyBullets", "btn_DoubleSkins", "btn_UnlimitedBullets");
		var shopMoga = shop.GetComponent<Moga_Shop>();
		shopMoga.ShopTexure = Texs("txGeneral", "txBack", "txBuyBullets", "txDoubleSkins", "txUnlimitedBullets");
		// Set directly because the shop and travel panels each need their own Back_button, which
		// one refs key could not provide.
		shopMoga.Back_button = Child(shop, "btn_Back");
		refs["Buy_Bullets_button"] = Child(shop, "btn_BuyBullets");
		refs["DoubleSkins_button"] = Child(shop, "btn_DoubleSkins");
		refs["UnlimitedBullets_button"] = Child(shop, "btn_UnlimitedBullets");
		// Both power markers start inactive; only the bullet marker gets isBulletUnlimited.
		refs["pwr_DoubleSkins"] = refs["DoubleSkins"] = Make("pwr_DoubleSkins", null, false, typeof(srv_PowerActive));
		refs["UnlimitedBulets"] = Make("pwr_UnlimitedBullets", null, false, typeof(srv_PowerActive));
		refs["UnlimitedBulets"].GetComponent<srv_PowerActive>().isBulletUnlimited = true;

		// The travel panel is also registered under TimeAttack, with six g_MapSelect_srv buttons.
		GameObject travel = refs["GUI_Travel"] = refs["TimeAttack"] =
			Buttons(Panel("g_Travel", "txGeneralP1", false, typeof(Moga_Travel_Ingame)), typeof(g_MapSelect_srv), "btn_Back", "btn_More", "btn_Lake", "btn_RockyM", "btn_GrandCanyon", "btn_Forest");
		var travelMoga = travel.GetComponent<Moga_Travel_Ingame>();
		travelMoga.TimeAttackTexure = Texs("txGeneralP1", "txGeneralP2", "txBackP1", "txBackP2", "txForest", "txLake", "txMoreP1", "txMoreP2", "txRock", "txCanyon", "txRiver", "txSavanna");
		travelMoga.Back_button = Child(travel, "btn_Back");
		refs["More_button"] = Child(travel, "btn_More");
		refs["Lake_button"] = Child(travel, "btn_Lake");
		refs["Rocky_button"] = Child(travel, "btn_RockyM");
		refs["Canyon_button"] = Child(travel, "btn_GrandCanyon");
		refs["Forest_button"] = Child(travel, "btn_Forest");

		// Prefabs lie under an inactive root, out of the scene's sight.
		GameObject prefabs = Make("Prefabs", null, false);
		// The blood template, kept under the inactive Prefabs root with the animal templates.
		GameObject blood = Make("blood", prefabs);
		var kinds = new List<GameObject>();
		foreach (string kind in new[] { "rabbit", "deer" })
		{
			// Each animal template is tagged "animal" and gets its own blood and an inactive coin
			// child.
			GameObject animal = Make(kind, prefabs, true, typeof(AnimalControl), typeof(WaypointWalker), typeof(Animation));
			animal.tag = "animal";
			var control = animal.GetComponent<AnimalControl>();
			control.bloodPrefab = blood.transform;
			control.coinprefab = Make("coin", animal, false);
			kinds.Add(animal);
		}
		GameObject spawner = Make("SpawnPoints", null, true, typeof(SpawnPoints));
		// Order rabbit, deer; SpawnPoints matches by name after removing "(Clone)", so
		// "deer(Clone)" respawns a deer at one of the two points below.
		spawner.GetComponent<SpawnPoints>().Animals = kinds.ToArray();
		Make("Spawn1", spawner).transform.position = new Vector3(-40, 0, 130);
		Make("Spawn2", spawner).transform.position = new Vector3(40, 0, 130);
		for (int i = 0; i < 3; i++)
		{
			// Three paths tagged "Path": for i = 0 the path is at (-20, 0, 110), its waypoint at
			// (-30, 0, 150) and its end at (-60, 0, 200); i = 2 mirrors this at x 20, 30 and 60.
			GameObject path = Make("Path" + (i + 1), null, true, typeof(WaypointPath));
			path.tag = "Path";
			path.transform.position = new Vector3(-20 + 20 * i, 0, 110);
			Make("Waypoint", path).transform.position = new Vector3(-30 + 30 * i, 0, 150);
			Make("WaypointEnd", path).transform.position = new Vector3(-60 + 60 * i, 0, 200);
		}
		var debug = Make("g_Debug", null, true, typeof(debugsc)).GetComponent<debugsc>();
		// Five live animals alternate rabbit and deer by i % 2, at x from -40 to 40 in steps of 20
		// and z from 100 to 120 in steps of 5; for example, i = 3 gives a deer at (20, 0, 115).
		debug.respawns = new GameObject[5];
		for (int i = 0; i < 5; i++)
			debug.respawns[i] = (GameObject)UnityEngine.Object.Instantiate(kinds[i % 2], new Vector3(-40 + 20 * i, 0, 100 + 5 * i), Quaternion.identity);
		// Runs after the animals exist, so their public fields are filled as well.
		Inspector(refs);
	}
}
