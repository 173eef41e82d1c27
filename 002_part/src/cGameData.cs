using UnityEngine;

/// <summary>
/// The game data shared by the main menu and the hunting levels.
/// </summary>
public class cGameData {
	// "Survival" or "TimeAttack"; empty means no mode was chosen yet.
	public static string cCurentMode = "";
	// "New" or "Continue".
	public static string cSurvivalMode = "New";
	public static int cAmmoCount;
	public static int cSkinsCount;
	public static int cCurentScene;
	// Seconds of a time-attack run; 180 is the "Time - 3 min" the time label starts with.
	public static float cTimeAttackTime = 180;
}
