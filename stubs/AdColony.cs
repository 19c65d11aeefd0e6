// Stands in for the AdColony ads plug-in (class AdColony): it never has a video to show.
using System;

public static class AdColony
{
	public static Action<bool> OnVideoFinished;
	public static Action<bool, string, int> OnV4VCResult;

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return false;
	}

	public static bool IsV4VCAvailable(string zoneId)
	{
		return false;
	}

	public static bool ShowVideoAd(string zoneId)
	{
		return IsVideoAvailable(zoneId);
	}

	public static bool OfferV4VC(bool postPopup, string zoneId)
	{
		return IsV4VCAvailable(zoneId);
	}

	public static bool ShowV4VC(bool postPopup, string zoneId)
	{
		return IsV4VCAvailable(zoneId);
	}
}
