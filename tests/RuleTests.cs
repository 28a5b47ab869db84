/*
 * Checks the numeric rules under the game through shortcuts. Restart reloads the level with a
 * chosen score to test the level bands. Reflection sets TouchInput's private selectedWord before
 * the achievement checks are called directly. A direct call to Menu_InGame.UpdatePlayerScore tests
 * how the totals add up. All of these share the static score and clock fields on TouchInput.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: levels by score, achievement keys, the totals.</summary>
public class RuleTests
{
	/// <summary>
	/// Takes the first line longer than two characters that is made only of capital letters, which
	/// is the falling word printed by the game.
	/// </summary>
	static string Word(string output) { return output.Split('\n').First(l => l.Length > 2 && l.All(char.IsUpper)); }

	static string Restart(Run run, int score)
	{
		// The score is set after the reload and its one-frame wait, so the output of the following
		// half second shows the level for that score.
		run.Do("key escape", "press Restart Level", "wait 0.1");
		TouchInput.curScore = score;
		return run.Do("wait 0.5");
	}

	[Fact]
	public void EachScoreBandGivesItsLevelAndWordLengths()
	{
		using (Run run = new Run())
		{
			run.Play();
			// Level n covers bands[n-1] up to bands[n]-1, and each edge is tried. For example,
			// level 2 is tested at 100 and at 299 and must give words of 4 or 5 letters.
			int[] bands = { 0, 100, 300, 500, 700, 1000, 1200, 1500, 2000, 2500, 100000 };
			for (int level = 1; level <= 10; level++)
				foreach (int score in new[] { bands[level - 1], bands[level] - 1 })
				{
					string shown = Restart(run, score);
					Assert.Contains("Text: Level " + level + " at", shown);
					Assert.InRange(Word(shown).Length, level + 2, level + 3);
				}
		}
	}

	[Fact]
	public void ALevelChangeShortensTheSpawnDelay()
	{
		using (Run run = new Run())
		{
			run.Play();
			foreach (int score in new[] { 0, 100 })
			{
				Restart(run, score);
				run.Do("wait 3.35");
				// After 3.35 seconds, level 1 has spawned one letter and level 2 has spawned two.
				Assert.Equal(score == 0 ? 1 : 2, Run.Letters().Length);
			}
		}
	}

	[Fact]
	public void EachWordLengthUnlocksItsOwnAchievementOnce()
	{
		using (Run run = new Run())
		{
			run.Play();
			TouchInput touch = Camera.main.GetComponent<TouchInput>();
			FieldInfo selected = typeof(TouchInput).GetField("selectedWord", BindingFlags.NonPublic | BindingFlags.Instance);
			// Word lengths 4 to 15 map to keys[length - 4]: length 4 unlocks key 1 and length 15
			// unlocks key 20. Length 3 unlocks nothing.
			int[] keys = { 1, 2, 3, 6, 7, 9, 11, 12, 14, 17, 18, 20 };
			for (int length = 3; length <= 15; length++)
			{
				selected.SetValue(touch, new string('A', length));
				touch.CheckPL_WordLengthAchievement();
				string shown = run.Do("wait 0.1");
				Assert.Equal(length > 3, shown.Contains("Text: Make " + length + " letter word"));
				if (length > 3) Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement + keys[length - 4]));
			}
			// Exactly 12 achievements are unlocked, one for each length from 4 to 15.
			Assert.Equal(12, Enumerable.Range(1, 25).Count(i => PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement + i) == 1));
			run.Do("wait 6");
			// Once the earlier banner has left, a repeat of length 4 shows no banner, because its
			// achievement is already unlocked.
			selected.SetValue(touch, "AAAA");
			touch.CheckPL_WordLengthAchievement();
			Assert.DoesNotContain("letter word", run.Do("wait 0.1"));
		}
	}

	[Fact]
	public void ScoreAndPlayTimeThresholdsUnlockTheirAchievements()
	{
		using (Run run = new Run())
		{
			run.Play();
			TouchInput touch = Camera.main.GetComponent<TouchInput>();
			TouchInput.curScore = 299;
			touch.CheckPL_ScoreAndTimeAchievement();
			// A score of 299 is a new high score but stays below the first threshold, so key 4
			// remains locked.
			Assert.Contains("Text: New Highest Score!", run.Do("wait 0.1"));
			Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement + 4));
			var thresholds = new[] { (300, 4), (500, 8), (700, 13), (1000, 16), (1200, 19), (1500, 22), (2000, 23), (3000, 24), (5000, 25) };
			foreach (var (score, key) in thresholds)
			{
				TouchInput.curScore = score;
				touch.CheckPL_ScoreAndTimeAchievement();
				Assert.Contains("Text: Score " + score + " at", run.Do("wait 0.1"));
				Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement + key));
			}
			Assert.Equal(5000, PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore));
			foreach (var (minutes, hours, key) in new[] { (15, 0, 5), (30, 0, 10), (45, 0, 15), (0, 1, 21) })
			{
				// One minute below each threshold keeps its key locked, and the threshold itself
				// unlocks it; 60 minutes is given as 1 hour and 0 minutes.
				TouchInput.time_mm = minutes - 1;
				TouchInput.time_hh = 0;
				touch.CheckPL_ScoreAndTimeAchievement();
				Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement + key));
				TouchInput.time_mm = minutes;
				TouchInput.time_hh = hours;
				touch.CheckPL_ScoreAndTimeAchievement();
				Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement + key));
			}
		}
	}

	[Fact]
	public void TotalsCarryTheHourAndKeepTheHighestScore()
	{
		using (new Run())
		{
			PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_MM, 50);
			PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_HH, 2);
			PlayerPrefs.SetInt(GameSettings.PL_LevelHighestScore, 900);
			TouchInput.curScore = 120;
			TouchInput.time_mm = 15;
			TouchInput.time_hh = 1;
			Menu_InGame.UpdatePlayerScore();
			// 50 + 15 = 65 minutes becomes 5 minutes with an hour carried, so the hours are 2 + 1
			// + 1 = 4. A level score of 120 keeps the highest score at 900.
			Assert.Equal(5, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_MM));
			Assert.Equal(4, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_HH));
			Assert.Equal(120, PlayerPrefs.GetInt(GameSettings.PL_LevelScore));
			Assert.Equal(900, PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore));
			TouchInput.time_mm = 54;
			TouchInput.time_hh = 0;
			Menu_InGame.UpdatePlayerScore();
			// 5 + 54 = 59 minutes makes no carry, and the two calls count two games.
			Assert.Equal(59, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_MM));
			Assert.Equal(4, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_HH));
			Assert.Equal(2, PlayerPrefs.GetInt(GameSettings.PL_TotalGamePlayed));
		}
	}
}
