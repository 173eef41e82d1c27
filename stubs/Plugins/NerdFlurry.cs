// STAND-IN: Flurry analytics (NerdFlurry). It reaches no server: it keeps what it was told in Told,
// so a run can show it.
using System.Collections.Generic;

public class NerdFlurry
{
	public static readonly List<string> Told = new List<string>();
	public void StartSession(string apiKey) { Told.Add("session started"); }
	public void LogEvent(string eventName, bool timed) { Told.Add("event " + eventName); }
	public void EndSession() { Told.Add("session ended"); }
}
