/*
 * Holds game-wide values as statics that other scripts read directly: the reference resolution for
 * GUI scaling, the PlayerPrefs key names, a free-version flag and two score board IDs. On Start it
 * computes the GUI scale and writes a default for each stored preference that has no value yet. It
 * then mutes the main camera's audio or the background music object according to the saved sound
 * and music flags. Menu_InGame reads the scale and keys, and calls CalculateGuiScale itself.
 */
using UnityEngine;

public class GameSettings : MonoBehaviour {
	
	
	
	/******************************************PUBLIC ****************************************/
	public static int ReferenceScrW = 1080;
	public static int ReferenceScrH = 1920;
	
	public static string PL_IsSoundEnabled = "PLAYER_IsSoundEnabled";
	public static string PL_IsMusicEnabled = "PLAYER_IsMusicEnabled";
	public static string PL_LevelScore = "PLAYER_LevelScore";
	public static string PL_LevelHighestScore = "PLAYER_LevelHighestScore";
			
	public static string PL_LevelAchievement = "PLAYER_LevelAchievement";	
	
	public static string PL_LevelPlayTime_MM = "PLAYER_LevelPlayTime_MM";	
	public static string PL_LevelPlayTime_HH = "PLAYER_LevelPlayTime_HH";	
	public static string PL_TotalPlayTime_MM = "PLAYER_TotalPlayTime_MM";	
	public static string PL_TotalPlayTime_HH = "PLAYER_TotalPlayTime_HH";	
	public static string PL_TotalGamePlayed = "PLAYER_TotalGamePlayed";	
	public static string PL_IsPlayingFirstTime = "PLAYER_IsPlayingFirstTime";	
	
	public static string PL_GameBgImageIndex = "PLAYER_GameBgImageIndex";	
	
	
	public static bool IsFreeVersion = true;
	public static string HighestScoreID_WordBuster = "tW7";
	public static string HighestScoreID_WordBusterFree = "tdR";
	/****************************************************************************************/
	
	public static float GuiScaleX;
	public static float GuiScaleY;
	
	public static void CalculateGuiScale()
	{
		// Each factor is actual size over reference size. For example, a 540x960 screen gives 0.5
		// on both axes, so GUI laid out in 1080x1920 units fits the screen once used as a GUI
		// matrix scale.
		GuiScaleX = (float)Screen.width / ReferenceScrW;
		GuiScaleY = (float)Screen.height / ReferenceScrH;
	}
	
	// Use this for initialization
	void Start () {
		CalculateGuiScale();
		
		//Sound Settings - 1 == on
		if(!PlayerPrefs.HasKey(PL_IsSoundEnabled))
		{
			PlayerPrefs.SetInt(PL_IsSoundEnabled, 1);
		}
		
		//Music Settings
		if(!PlayerPrefs.HasKey(PL_IsMusicEnabled))
		{
			PlayerPrefs.SetInt(PL_IsMusicEnabled, 1);
		}

		
		
		//when level first open, set the score to zero
		if(!PlayerPrefs.HasKey(PL_LevelScore))
		{
			PlayerPrefs.SetInt(PL_LevelScore, 0);
		}
		
		//when level first open, set the score to zero
		if(!PlayerPrefs.HasKey(PL_LevelHighestScore))
		{
			PlayerPrefs.SetInt(PL_LevelHighestScore, 0);
		}
		
		
		// Creates one achievement key per level from 1 to 25 by appending the number, e.g.
		// "PLAYER_LevelAchievement7".
		for(int i=1; i<=25; i++)
		{
			if(!PlayerPrefs.HasKey(PL_LevelAchievement+i))
			{
				PlayerPrefs.SetInt(PL_LevelAchievement+i, 0);
			}
		}
		
		
		//Player Play Time Details
		
		if(!PlayerPrefs.HasKey(PL_LevelPlayTime_MM))
		{
			PlayerPrefs.SetInt(PL_LevelPlayTime_MM, 0);
		}
		if(!PlayerPrefs.HasKey(PL_LevelPlayTime_HH))
		{
			PlayerPrefs.SetInt(PL_LevelPlayTime_HH, 0);
		}
		
		
		if(!PlayerPrefs.HasKey(PL_TotalPlayTime_MM))
		{
			PlayerPrefs.SetInt(PL_TotalPlayTime_MM, 0);
		}
		if(!PlayerPrefs.HasKey(PL_TotalPlayTime_HH))
		{
			PlayerPrefs.SetInt(PL_TotalPlayTime_HH, 0);
		}
		
		if(!PlayerPrefs.HasKey(PL_TotalGamePlayed))
		{
			PlayerPrefs.SetInt(PL_TotalGamePlayed, 0);
		}
		
		
		
		if(!PlayerPrefs.HasKey(PL_GameBgImageIndex))
		{
			PlayerPrefs.SetInt(PL_GameBgImageIndex, 0);
		}
		
		
		
		// This runs after the defaults are written, so a first launch reads 1 and stays unmuted.
		// The scene needs a main camera with an AudioSource and an object named GameBgMusic.
		if(PlayerPrefs.GetInt(PL_IsSoundEnabled)==0)
		{
			Camera.main.GetComponent<AudioSource>().mute = true;
		}
		if(PlayerPrefs.GetInt(PL_IsMusicEnabled)==0)
		{
			GameObject.Find("GameBgMusic").GetComponent<AudioSource>().mute = true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
