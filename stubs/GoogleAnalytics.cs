// Stand-in for the Google Analytics plugin, written from its callers: each hit is made with
// GoogleAnalyticsHitType and logged through Debug.Log. Nothing is sent.
using UnityEngine;

public class GoogleAnalytics
{
	public static readonly GoogleAnalytics Client = new GoogleAnalytics();

	public void SendScreenHit(string screenName)
	{
		Send(GoogleAnalyticsHitType.SCREENVIEW, "cd=" + screenName);
	}

	public void SendEventHit(string eventCategory, string eventAction, string eventLabel, int eventValue, bool nonInteraction)
	{
		Send(GoogleAnalyticsHitType.EVENT, "ec=" + eventCategory + " ea=" + eventAction + " el=" + eventLabel + " ev=" + eventValue + " ni=" + (nonInteraction ? 1 : 0));
	}

	void Send(GoogleAnalyticsHitType hitType, string parameters)
	{
		Debug.Log("Analytics " + hitType + " " + parameters);
	}
}
