// Stand-in for the AdMobPlugin ad service plug-in: each call prints its name and arguments, and
// does nothing else.
using System;

public static class AdMobPlugin
{
	public static void Initialize(string publisherId, string deviceId, int refresh, int distFromTop)
	{
		Console.WriteLine("AdMobPlugin.Initialize \"" + publisherId + "\" \"" + deviceId + "\" " + refresh + " " + distFromTop);
	}

	public static void ShowBanner() { Console.WriteLine("AdMobPlugin.ShowBanner"); }
	public static void HideBanner() { Console.WriteLine("AdMobPlugin.HideBanner"); }

	public static void InitInterst(string publisherId, string deviceId)
	{
		Console.WriteLine("AdMobPlugin.InitInterst \"" + publisherId + "\" \"" + deviceId + "\"");
	}

	public static void ShowInterst() { Console.WriteLine("AdMobPlugin.ShowInterst"); }
}
