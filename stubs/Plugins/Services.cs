// STAND-INS: the outside services the scripts call - Flurry analytics (NerdFlurry), Mobilecore ads
// (UnityAndroid.MobilecoreAndroid), Giftiz (GiftizBinding) and the Google Play games board on the
// "Highscores" object. None reaches a server: each keeps what it was told in Told, so a run can
// show it.
using System.Collections.Generic;
using UnityEngine;

public class NerdFlurry
{
	public static readonly List<string> Told = new List<string>();
	public void StartSession(string apiKey) { Told.Add("session started"); }
	public void LogEvent(string eventName, bool timed) { Told.Add("event " + eventName); }
	public void EndSession() { Told.Add("session ended"); }
}

namespace UnityAndroid
{
	public class MobilecoreAndroid
	{
		public static readonly List<string> Told = new List<string>();
		public MobilecoreAndroid(string devHash, int logLevel, GameObject listener) { }
		public void ShowOfferwall() { Told.Add("offerwall shown"); }
	}
}

public static class GiftizBinding
{
	public static readonly List<string> Told = new List<string>();
	public static void missionComplete() { Told.Add("mission complete"); }
}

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
