// STAND-IN: Giftiz (GiftizBinding). It reaches no server: it keeps what it was told in Told, so a run
// can show it.
using System.Collections.Generic;

public static class GiftizBinding
{
	public static readonly List<string> Told = new List<string>();
	public static void missionComplete() { Told.Add("mission complete"); }
}
