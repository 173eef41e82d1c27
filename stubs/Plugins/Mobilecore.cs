// STAND-IN: Mobilecore ads (UnityAndroid.MobilecoreAndroid). It shows no ad: it keeps what it was told
// in Told, so a run can show it.
using System.Collections.Generic;
using UnityEngine;

namespace UnityAndroid
{
	public class MobilecoreAndroid
	{
		public static readonly List<string> Told = new List<string>();
		public MobilecoreAndroid(string devHash, int logLevel, GameObject listener) { }
		public void ShowOfferwall() { Told.Add("offerwall shown"); }
	}
}
