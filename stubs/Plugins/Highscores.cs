// STAND-IN: the Google Play games board on the "Highscores" object (sign-in, scores, the board and
// achievements). It reaches no server: it keeps what it was told in Told, so a run can show it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>The games board: sign-in, scores, the board itself and achievements.</summary>
public class Highscores : MonoBehaviour
{
	public static readonly List<string> Told = new List<string>();
	void LoginUser() { Told.Add("login"); }
	void PublishScore(int score) { Told.Add("score " + score); }
	void ViewHighscores() { Told.Add("board shown"); }
	void ach_UnlockFirstSkin() { Told.Add("achievement first skin"); }
	void ach_UnlockAccuricy() { Told.Add("achievement accuracy"); }
	void ach_UnlockRabit() { Told.Add("achievement rabbit"); }
	void ach_UnlockHunterLevel() { Told.Add("achievement hunter level"); }
	void ach_UnlockTraveler() { Told.Add("achievement traveler"); }
}
