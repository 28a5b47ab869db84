// Stand-in for the HeyzapLib social and leaderboard plug-in: each call prints its name and
// arguments, and does nothing else.
using System;

public static class HeyzapLib
{
	public static void checkin() { Console.WriteLine("HeyzapLib.checkin"); }

	public static void submitScore(string score, string displayScore, string leaderboardId)
	{
		Console.WriteLine("HeyzapLib.submitScore " + score + " \"" + displayScore + "\" " + leaderboardId);
	}

	public static void showLeaderboards() { Console.WriteLine("HeyzapLib.showLeaderboards"); }
}
