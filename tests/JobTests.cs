/*
 * Drives the game end to end through Run, which starts the host on a fresh temporary save folder,
 * feeds it text commands such as press, wait, click, swipe and key, and hands back the captured
 * console output. Assertions look for lines like "Button: X", "Label: X" or "Box: X" in that
 * output and read PlayerPrefs or scene objects directly. Each test holds its Run in a using block,
 * so disposal quits the host and deletes the folder. Static game state such as TouchInput.curScore
 * and GameSettings.IsFreeVersion is set straight from the tests, so a change to it must be undone
 * before the test ends.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of shared/JOBS.md, through the host.</summary>
public class JobTests
{
	/// <summary>
	/// A first launch shows the welcome box and writes default prefs; OKAY leads to the
	/// instructions one frame later.
	/// </summary>
	[Fact]
	public void FirstLaunchWelcomesThenLaterLaunchesOpenTheMainMenu()
	{
		using (Run run = new Run())
		{
			Assert.Contains("Box: WELCOME", run.Started);
			Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.PL_IsSoundEnabled));
			// Finding key 25 shows that the first launch seeded the achievement keys through index
			// 25.
			Assert.True(PlayerPrefs.HasKey(GameSettings.PL_LevelAchievement + 25));
			run.Do("press OKAY");
			Assert.Contains("Box: INSTRUCTION", run.Do("wait 0.1"));
			// A second Run on the same folder, opened while the first is still alive, must find
			// the first-launch state already saved and go straight to the main menu.
			using (Run again = new Run(run.Folder))
				Assert.Contains("Button: PLAY", again.Started);
		}
		// On a new folder, declining the welcome with NOPE! also reaches the menu after one frame;
		// most other tests begin with this press.
		using (Run run = new Run())
			Assert.Contains("Button: PLAY", run.Do("press NOPE!", "wait 0.1"));
	}

	[Fact]
	public void InstructionsPageThroughToTheTipsAndBack()
	{
		using (Run run = new Run())
		{
			run.Do("press NOPE!", "press INSTRUCTION");
			// NEXT pages through Instruct1 and then Instruct2; BACK from the last page shows the
			// tips, and the menu returns one frame later.
			Assert.Contains("Texture: Instruct1", run.Do("press NEXT"));
			Assert.Contains("Texture: Instruct2", run.Do("press NEXT"));
			string tips = run.Do("press BACK");
			Assert.Contains("Box: SOME TIPS", tips);
			Assert.Contains("IN, GO, EAT, MAD, SKY, HOME", tips);
			Assert.Contains("Button: PLAY", run.Do("wait 0.1"));
		}
	}

	[Fact]
	public void OptionsToggleSoundAndMusicPickTheBackgroundAndReset()
	{
		using (Run run = new Run())
		{
			run.Do("press NOPE!", "press OPTION");
			// Both toggles start ON. Bg3 is the third background and is saved as index 2, so the
			// stored index counts from zero.
			run.Do("press SOUND (ON)", "press MUSIC (ON)", "press Bg3");
			Assert.Contains("Button: SOUND (OFF)", run.Do("wait 0.1"));
			Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.PL_IsMusicEnabled));
			Assert.Equal(2, PlayerPrefs.GetInt(GameSettings.PL_GameBgImageIndex));
			Assert.Equal("Bg3", GameObject.Find("Plane_BG").GetComponent<Renderer>().material.mainTexture.name);
			// With sound turned off, leaving the options screen must write no "sound" line at all.
			Assert.DoesNotContain("sound", run.Do("press BACK", "wait 0.1"));
			run.Do("press PLAY", "wait 0.1");
			string objects = run.Do("objects");
			// The "objects" command lists each scene object; both the camera and the music object
			// must be muted in the game scene, so the setting carries over.
			Assert.Contains("Main Camera MainCamera 540,960 muted", objects);
			Assert.Contains("GameBgMusic Untagged 540,960 muted", objects);
			Assert.Equal("Bg3", GameObject.Find("Plane_BG").GetComponent<Renderer>().material.mainTexture.name);
		}
		using (Run run = new Run())
		{
			// A second fresh folder checks that Reset Game removes the first-time flag from the
			// saved prefs.
			run.Do("press NOPE!", "press OPTION", "press Reset Game");
			Assert.False(PlayerPrefs.HasKey(GameSettings.PL_IsPlayingFirstTime));
		}
	}

	[Fact]
	public void ScoreScreenShowsTheResultsAndReachesTheLeaderboard()
	{
		using (Run run = new Run())
		{
			// Prefs are seeded before the score screen opens; PL_LevelPlayTime_HH is left unset,
			// which is why the level time reads "0Hrs: 7Min".
			PlayerPrefs.SetInt(GameSettings.PL_LevelScore, 120);
			PlayerPrefs.SetInt(GameSettings.PL_LevelPlayTime_MM, 7);
			PlayerPrefs.SetInt(GameSettings.PL_LevelHighestScore, 300);
			PlayerPrefs.SetInt(GameSettings.PL_TotalGamePlayed, 4);
			PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_HH, 1);
			PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_MM, 5);
			run.Do("press NOPE!", "press SCORE");
			string score = run.Do("press SUBMIT");
			// Each label is matched with its trailing newline, so "4" cannot match a longer value
			// such as "40". The two time formats differ in their spacing.
			foreach (string label in new[] { "120", "0Hrs: 7Min", "300", "4", "1Hrs :5Min" })
				Assert.Contains("Label: " + label + "\n", score);
			// SUBMIT sends the highest score, 300, not the level score of 120.
			Assert.Contains("HeyzapLib.submitScore 300 \"300 Points\" tdR", score);
			Assert.Contains("HeyzapLib.showLeaderboards", run.Do("press RANK"));
		}
	}

	[Fact]
	public void AchievementScreenListsLockedAndUnlockedAndScrollsByTouch()
	{
		using (Run run = new Run())
		{
			// Only achievement 4 is unlocked, so 24 of the 25 entries show as locked, and the
			// unlocked one shows the score-300 text.
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement + 4, 1);
			run.Do("press NOPE!", "press ACHIEVEMENT");
			string screen = run.Do("wait 0.1");
			Assert.Equal(24, screen.Split('\n').Count(l => l == "Box: Locked"));
			Assert.Contains("Box: Unlocked\nLabel: Score 300\n", screen);
			Assert.Contains("ScrollView: 0,0", screen);
			// A 100-pixel drag, from y 900 to 1000, moves the scroll position from 0,0 to 0,500.
			Assert.Contains("ScrollView: 0,500", run.Do("swipe 540 900 540 1000"));
		}
	}

	[Fact]
	public void RateMeOpensTheStoreShareChecksInAndQuitEnds()
	{
		using (Run run = new Run())
		{
			// Rate Me on the menu opens a dialog, whose own Rate Me button opens the store URL and
			// whose Share button checks in; SHARE on the menu checks in as well.
			run.Do("press NOPE!", "press Rate Me");
			Assert.Contains("OpenURL market://details?id=YOUR_APP_ID", run.Do("press Rate Me"));
			Assert.Contains("HeyzapLib.checkin", run.Do("press Share"));
			run.Do("press BACK");
			Assert.Contains("HeyzapLib.checkin", run.Do("press SHARE"));
			run.Do("press QUIT");
			Assert.True(Engine.quit);
		}
	}

	[Fact]
	public void PlayLoadsTheGameWhereLettersOfADictionaryWordFall()
	{
		using (Run run = new Run())
		{
			run.Do("press NOPE!");
			// PLAY shows "Loading..." and loads scene 1. The first all-uppercase line longer than
			// two characters is the word that is falling.
			Assert.Contains("Label: Loading...", run.Do("press PLAY"));
			string game = run.Do("wait 1");
			Assert.Contains("Text: Level 1 at ", game);
			run.Do("wait 9");
			Assert.Equal(1, Application.loadedLevel);
			string word = game.Split('\n').First(l => l.Length > 2 && l.All(char.IsUpper));
			// Matching the word with a newline requires it to stand as a whole line of
			// Dictionary.txt.
			Assert.Contains(word + "\n", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Dictionary.txt")));
			Transform[] letters = Run.Letters();
			Assert.Equal(3, letters.Length);
			for (int i = 0; i < letters.Length; i++)
			{
				// After ten seconds, level 1 has three letters, named Chr_ plus their character,
				// in spelling order. Each must sit within 0.5 of one of four column x positions.
				Assert.Equal("Chr_" + word[i] + "(Clone)", letters[i].name);
				float x = letters[i].position.x;
				Assert.Contains(new[] { -3.75f, -1.25f, 1.25f, 3.75f }, p => Math.Abs(p - x) <= 0.5f);
			}
		}
	}

	[Fact]
	public void SpellingAWordExplodesItsLettersAndScoresTheSquareOfItsLength()
	{
		using (Run run = new Run())
		{
			run.Play();
			// Twenty-five seconds gives the word time to fall. The first word.Length letters are
			// clicked in order, which spells it.
			string word = run.Do("wait 25").Split('\n').First(l => l.Length > 2 && l.All(char.IsUpper));
			Transform[] letters = Run.Letters().Take(word.Length).ToArray();
			string picked = "";
			foreach (Transform letter in letters) picked = run.Click(letter);
			Assert.Contains("Label: WORD:" + word + "\n", picked);
			Assert.Contains("sound AlphabetSelect", picked);
			// A selected letter turns red; only the green channel is compared, and it is 0 for
			// red.
			Assert.Equal(Color.red.g, letters[0].GetComponentInChildren<MeshRenderer>().material.color.g);
			// The first Enter destroys the first letter while the last one still exists (a
			// destroyed Unity object tests false), pushes some letter upward and spawns an
			// explosion.
			run.Do(Run.Enter);
			Assert.False(letters[0]);
			Assert.True(letters[word.Length - 1]);
			Assert.Contains(Run.Letters(), l => l.GetComponent<Rigidbody>().velocity.y > 0);
			Assert.Contains("Explosion(Clone)", run.Do("objects"));
			run.Do(Run.Enter);
			string shown = run.Do("wait 1.5");
			// The score is the square of the word length, so a three-letter word gives +9.
			int points = word.Length * word.Length;
			Assert.Contains("Label: +" + points + " Points", shown);
			Assert.Contains("Label: SCORE:" + points + "\n", shown);
			Assert.All(letters, l => Assert.False(l));
		}
	}

	[Fact]
	public void SpellingErrorsAreShownAndANonWordIsRecoloured()
	{
		using (Run run = new Run())
		{
			run.Play();
			// Enter with nothing selected shows an error. The 75-second wait builds a pile, and
			// only letters at rest (vertical velocity 0) are clicked.
			Assert.Contains("Label: First select a Word!", run.Do(Run.Enter, "wait 0.1"));
			run.Do("wait 75");
			Transform[] letters = Run.Letters().Where(l => l.GetComponent<Rigidbody>().velocity.y == 0).ToArray();
			run.Click(letters[0]);
			run.Click(letters[0]);
			Assert.Contains("Label: Can't select an alphabet twice!", run.Do("wait 0.1"));
			Assert.Contains("Label: Is That a Word?", run.Do(Run.Enter, "wait 0.1"));
			// A rejected non-word loses its red colour.
			Assert.NotEqual(Color.red.g, letters[0].GetComponentInChildren<MeshRenderer>().material.color.g);
			foreach (Transform letter in letters.Take(15)) run.Click(letter);
			// Character 4 of each name is the letter that follows "Chr_". Fifteen letters are
			// accepted, and a sixteenth shows an error and clears the selection.
			Assert.Contains("Label: WORD:" + string.Concat(letters.Take(15).Select(l => l.name[4])), run.Do("wait 0.1"));
			run.Click(letters[15]);
			string shown = run.Do("wait 0.1");
			Assert.Contains("Label: Can't be that large!", shown);
			Assert.Contains("Label: WORD:\n", shown);
		}
	}

	[Fact]
	public void AchievementsWonInPlaySlideInPauseAndLeave()
	{
		using (Run run = new Run())
		{
			run.Play();
			TouchInput.curScore = 300;
			// A score of 300 on Enter slides the achievement banner in to 0.5 within a second and
			// saves key 4 and the highest score.
			string won = run.Do(Run.Enter, "wait 1");
			Assert.Contains("Text: Score 300 at 0.5", won);
			Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement + 4));
			Assert.Equal(300, PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore));
			TouchInput.curScore = 310;
			// A second Enter at 310 does not replace the banner that is showing, but it still
			// raises the saved highest score; the banner is gone two seconds later.
			Assert.Contains("Text: Score 300 at 0.5", run.Do(Run.Enter, "wait 3"));
			Assert.Equal(310, PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore));
			Assert.DoesNotContain("Score 300", run.Do("wait 2"));
			run.Do("key m");
			Assert.Contains("Text: Make 10 letter word at 0.5", run.Do("wait 1"));
		}
	}

	[Fact]
	public void PauseMenuFreezesTimeAndResumesRestartsOrLeaves()
	{
		using (Run run = new Run())
		{
			run.Play();
			// The pause button hides the banner ad; once paused, timeScale is 0, so the clock
			// stays at 0:0:0.
			Assert.Contains("AdMobPlugin.HideBanner", run.Do(Run.Pause));
			string menu = run.Do("wait 2");
			Assert.Contains("Button: Resume", menu);
			Assert.Contains("Label: Current Score: 0", menu);
			Assert.Equal(0, Time.timeScale);
			Assert.Contains("Label: 0:0:0", menu);
			string resumed = run.Do("press Resume");
			Assert.Contains("AdMobPlugin.ShowBanner", resumed);
			Assert.Contains("AdMobPlugin.ShowInterst", resumed);
			Assert.Equal(1, Time.timeScale);
			// Escape opens the pause menu and q closes it.
			Assert.Contains("Button: Resume", run.Do("key escape", "wait 0.1"));
			Assert.DoesNotContain("Button: Resume", run.Do("key q", "wait 0.1"));
			run.Do("key escape");
			string restart = run.Do("press Restart Level");
			Assert.Contains("Label: Loading...", restart);
			Assert.Contains("AdMobPlugin.ShowInterst", restart);
			Assert.Equal(1, Application.loadedLevel);
			run.Do("wait 0.1", "key escape");
			Assert.Contains("Label: Loading...", run.Do("press Main Menu"));
			Assert.Contains("Button: PLAY", run.Do("wait 0.1"));
		}
	}

	[Fact]
	public void APileThatBlocksTheLineLosesTheGame()
	{
		using (Run run = new Run())
		{
			run.Play();
			string frame = "";
			// The loop waits up to 40 × 10 seconds of game time for the pile to end the game.
			for (int i = 0; i < 40 && !frame.Contains("Box: YOU LOOSE!"); i++) frame = run.Do("wait 10");
			Assert.Contains("Box: YOU LOOSE!", frame);
			Assert.Contains("Label: Loading...", run.Do("press Restart Level"));
			run.Do("wait 0.1");
			Assert.Contains("Button: Main Menu", run.Do("key x", "wait 0.1"));
			Assert.Contains("HeyzapLib.submitScore 0 \"0 Points\" tdR", run.Do("press SUBMIT"));
			// The free flag is static and shared by all tests, so finally restores it. The
			// trailing code of the submit line changes with the flag.
			GameSettings.IsFreeVersion = false;
			try { Assert.Contains("HeyzapLib.submitScore 0 \"0 Points\" tW7", run.Do("press SUBMIT")); }
			finally { GameSettings.IsFreeVersion = true; }
			Assert.Contains("Label: Loading...", run.Do("press Main Menu"));
		}
	}

	[Fact]
	public void ResultsAreKeptWhenTheGameEndsAndShownOnTheScoreScreen()
	{
		using (Run run = new Run())
		{
			run.Play();
			// 61 seconds of play counts as one minute. Leaving through the pause menu saves the
			// score of 50, the time and one game played.
			run.Do("wait 61");
			TouchInput.curScore = 50;
			run.Do("key escape", "press Main Menu");
			Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.PL_LevelPlayTime_MM));
			Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.PL_TotalGamePlayed));
			run.Do("press SCORE");
			string score = run.Do("wait 0.1");
			foreach (string label in new[] { "50", "0Hrs: 1Min", "1", "0Hrs :1Min" })
				Assert.Contains("Label: " + label + "\n", score);
			Assert.Equal(50, PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore));
		}
	}

	[Fact]
	public void TheFreeVersionSetsUpItsAdsBelowTheHud()
	{
		using (Run run = new Run())
		{
			string log = run.Play();
			// The free version initialises the banner and interstitial ads as soon as the game
			// starts.
			Assert.Contains("AdMobPlugin.Initialize \"YOUR_ADMOB_PUBLISHER_ID\" \"YOUR_ADMOB_DEVICE_ID\" 30 230", log);
			Assert.Contains("AdMobPlugin.ShowBanner", log);
			Assert.Contains("AdMobPlugin.InitInterst \"YOUR_ADMOB_PUBLISHER_ID\" \"YOUR_ADMOB_DEVICE_ID\"", log);
		}
	}

	[Fact]
	public void HudShowsThePlayClockFpsAndTheSaveFolder()
	{
		using (Run run = new Run())
		{
			// The HUD shows the save folder at startup. After 62 seconds the clock reads
			// hours:minutes:seconds, beginning 0:1:.
			Assert.Contains("Label: Path=" + run.Folder, run.Started);
			run.Play();
			string hud = run.Do("wait 62");
			Assert.Contains("Label: 0:1:", hud);
			Assert.Contains("Text: 30.00 FPS at 0.80,0.02", hud);
		}
	}

	[Fact]
	public void SwipeDirectionsArePrinted()
	{
		using (Run run = new Run())
		{
			run.Play();
			// A move of 400 pixels prints its direction, and a 10-pixel move prints none.
			Assert.Contains("UP", run.Do("swipe 500 500 500 900"));
			Assert.Contains("DOWN", run.Do("swipe 500 900 500 500"));
			Assert.Contains("LEFT", run.Do("swipe 900 500 500 500"));
			Assert.Contains("RIGHT", run.Do("swipe 500 500 900 500"));
			Assert.DoesNotContain("UP", run.Do("swipe 500 500 500 510"));
		}
	}

	[Fact]
	public void ScenePiecesSnapTurnAndSize()
	{
		using (Run run = new Run())
		{
			run.Play();
			// The wall positions are compared to three decimal places. The grid projection must
			// turn between frames, and the HUD inset is 216 by 240.
			Assert.Equal(-10, GameObject.Find("WallBottom").transform.position.y, 3);
			Assert.Equal(-5.625, GameObject.Find("WallLeft").transform.position.x, 3);
			Vector3 right = GameObject.Find("WallRight").transform.position;
			Assert.Equal(5.625, right.x, 3);
			Assert.Equal(1, right.y);
			Transform grid = GameObject.Find("GridProjection").transform;
			float angle = grid.eulerAngles.z;
			run.Do("wait 0.1");
			Assert.NotEqual(angle, grid.eulerAngles.z);
			Rect inset = GameObject.Find("HUDTexture").guiTexture.pixelInset;
			Assert.Equal(216, inset.width);
			Assert.Equal(240, inset.height);
		}
	}
}
