/*
 * Runs the in-game pause and game-over menu. Update turns the static win and lose flags, the
 * Escape or Q keys, or a click on a runtime-built pause texture into Show_InGameMenu, and sets
 * Time.timeScale to 0 while the menu is shown. OnGUI draws either the loss panel with score
 * submission or the pause panel, laid out in 1080x1920 reference units, plus a loading screen.
 * When the object is destroyed, the score and play time are saved to PlayerPrefs.
 */
using UnityEngine;

public class Menu_InGame : MonoBehaviour {
	
	public GUIStyle 	guiStyle_ScoreLabel;
	public GUIStyle 	guiStyle_ScoreSubmitBtn;
	public GUIStyle		guiStyle_GameOverBg;
	
	
	/// <summary>
	/// These statics outlive a scene reload, so Start resets them each time the scene loads.
	/// </summary>
	public static bool IsPlayerWon = false;
	public static bool IsPlayerLost = false;
	
	GameObject pauseButton;
	
	public static bool Show_InGameMenu = false;
	
	public Texture2D guiTex_Pause;
	public Texture2D guiTex_PauseBg;
	public Texture2D tex_BlackBg;
	public GUISkin 	 guiSkin_InGameMenu;
	
	//Reference Screen Resolution
	private int RefScrW, RefScrH; 
	
	void Start()
	{
		RefScrW = GameSettings.ReferenceScrW;
		RefScrH = GameSettings.ReferenceScrH;
		
		GameSettings.CalculateGuiScale();
		
		IsPlayerWon = false;
		IsPlayerLost = false;
		
		Show_InGameMenu = false;
		
		// The pause button is built at runtime: its pixel inset is 1/9 of the screen width by 1/13
		// of its height, placed at viewport point (0.84, 0.88), with zero scale so only the inset
		// sets its size.
		pauseButton = new GameObject("PauseButton");
		pauseButton.AddComponent("GUITexture");
		pauseButton.guiTexture.texture = guiTex_Pause;
		pauseButton.guiTexture.pixelInset = new Rect(0,0, (Screen.width/9), Screen.height/13);
		pauseButton.transform.position = new Vector3(0.84f, 0.88f, 1);
		pauseButton.transform.localScale = Vector3.zero;
	}
	
	void Update()
	{
		//if player won or if player lost show the InGame_Menu
		if(IsPlayerWon || IsPlayerLost)
		{
			Show_InGameMenu = true;
		}
		
		//if user press ESCAPE or Q button toggle the in-game menu
		if(Input.GetKeyDown("escape") || Input.GetKeyDown("q"))
		{
			Show_InGameMenu = !Show_InGameMenu;
		}
		
		if(Input.GetKeyDown("x"))
		{
			IsPlayerLost = !IsPlayerLost;
		}
		
		// Hovering enlarges the button slightly. A left press in the same frame toggles the menu
		// and hides the banner ad.
		if(pauseButton.guiTexture.HitTest(Input.mousePosition))
		{
			pauseButton.transform.localScale = new Vector3(0.01f,0.01f,0);
			
			if(Input.GetKeyDown("mouse 0"))
			{
				pauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1);
				Show_InGameMenu = !Show_InGameMenu;
				AdMobPlugin.HideBanner();
			}
		}
		else
		{
			pauseButton.transform.localScale = new Vector3(0, 0,0);
			
			pauseButton.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
		}
		
		// Time.timeScale is set every frame from the flag, so the menu state alone decides whether
		// the game runs.
		if(Show_InGameMenu)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
	
	void OnGUI()
	{
		if(Show_InGameMenu)
		{
			// Every Rect drawn after this is in reference units; for example, with GuiScaleX at
			// 0.5, a 640-wide box draws 320 pixels wide.
			GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(GameSettings.GuiScaleX,GameSettings.GuiScaleY, 1));
			GUI.skin = guiSkin_InGameMenu;
			Menu();
		}
		
		
		drawLoadingBar();
	}
	
	/// <summary>
	/// Each button sits 1.2 heights below the one before it; btnYspacing(135, 2) gives 324, leaving
	/// a 27-unit gap between buttons.
	/// </summary>
	int btnYspacing(int btnHeight, int btnNum)
	{
		return (int)(btnHeight * btnNum * 1.2f);
	}
	
	//this menu is same for both menu
	void Menu()
	{
		int whiteBgWidth = 640;
		int whiteBgHeight = 495;
		
		// 640 × 0.984375 gives 630. Buttons are centered by btnX, e.g. (700 − 630) / 2 = 35 on the
		// loss panel and 22 on the 675-wide pause panel.
		int btnWidth = (int)(whiteBgWidth * 0.984375f);
		int btnHeight = 135;
		
		int btnX = (whiteBgWidth - btnWidth) / 2;
		int btnY = 10;
		
		
		
		if(IsPlayerWon)
		{
			
			
			
		}
		else if(IsPlayerLost)
		{
			int highestScore = PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore);
			
			whiteBgWidth = 700;
			whiteBgHeight = 900;
			
			
			btnX = (whiteBgWidth - btnWidth) / 2;
			btnY = 120;
			
			GUI.Box(new Rect(0,0,RefScrW,RefScrH), string.Empty);
			
			// The panel is centered in reference space: with 1080x1920, it starts at (190, 510)
			// for a 700x900 box.
			GUI.BeginGroup(new Rect(RefScrW/2 - whiteBgWidth/2,RefScrH/2 - whiteBgHeight/2 ,whiteBgWidth,whiteBgHeight));
				
				GUI.Box(new Rect(0,0,whiteBgWidth,whiteBgHeight), "YOU LOOSE!",guiStyle_GameOverBg);
				
				if(GUI.Button(new Rect(btnX, btnY + btnYspacing(btnHeight, 0),btnWidth,btnHeight), "Restart Level"))
				{
					Menu_InGame.Show_InGameMenu = false;
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
					AdMobPlugin.ShowInterst();
				} 
				
			
			
				if(GUI.Button(new Rect(btnX, btnY + btnYspacing(btnHeight, 1),btnWidth,btnHeight), "Main Menu"))
				{
					Time.timeScale = 1;
					Menu_InGame.Show_InGameMenu = false;
						  
					Application.LoadLevel("Main_Menu");
					AdMobPlugin.ShowInterst();
				} 
				
				GUI.Label(new Rect(btnX,btnY+350, 600, 60), "Current Score: " + TouchInput.curScore, guiStyle_ScoreLabel);
				GUI.Label(new Rect(btnX,btnY+450, 600, 60), "Last Highest: " + PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore), guiStyle_ScoreLabel);
				
				// Submits the stored best score read when the panel was drawn. This does not yet
				// include the current run, because UpdatePlayerScore only runs in OnDestroy.
				if(GUI.Button(new Rect(btnX,btnY+550,320, 150), "SUBMIT", guiStyle_ScoreSubmitBtn))
				{
					if(GameSettings.IsFreeVersion)
					{
						HeyzapLib.submitScore(highestScore.ToString(), highestScore.ToString() + " Points", GameSettings.HighestScoreID_WordBusterFree);
					}
					else
					{
						HeyzapLib.submitScore(highestScore.ToString(), highestScore.ToString() + " Points", GameSettings.HighestScoreID_WordBuster);
					}
				}
				
			
			GUI.EndGroup();
		}
		else
		{
		
			
			whiteBgWidth = 675;
			whiteBgHeight = 720;
			
			btnX = (whiteBgWidth - btnWidth) / 2;
		
			GUI.DrawTexture(new Rect(0,0,RefScrW,RefScrH), guiTex_PauseBg);
			
			GUI.BeginGroup(new Rect(RefScrW/2 - whiteBgWidth/2,RefScrH/2 - whiteBgHeight/2 ,whiteBgWidth,whiteBgHeight));
				
				GUI.Box(new Rect(0,0,whiteBgWidth,whiteBgHeight), string.Empty);
			
				if(GUI.Button(new Rect(btnX, btnY + btnYspacing(btnHeight, 0),btnWidth,btnHeight), "Resume"))
				{
					Menu_InGame.Show_InGameMenu = false;
					Time.timeScale = 1;
					AdMobPlugin.ShowBanner();
					AdMobPlugin.ShowInterst();
				} 
			
				if(GUI.Button(new Rect(btnX, btnY + btnYspacing(btnHeight, 1),btnWidth,btnHeight), "Restart Level"))
				{
					Menu_InGame.Show_InGameMenu = false;
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
					AdMobPlugin.ShowInterst();
				} 
			
				if(GUI.Button(new Rect(btnX, btnY + btnYspacing(btnHeight, 2),btnWidth,btnHeight), "Main Menu"))
				{
					Time.timeScale = 1;
					Menu_InGame.Show_InGameMenu = false;
					
					Application.LoadLevel("Main_Menu");
					AdMobPlugin.ShowInterst();
				} 
				
				GUI.Label(new Rect(btnX,btnY+450, 675, 135), "Current Score: " + TouchInput.curScore, guiStyle_ScoreLabel);
				GUI.Label(new Rect(btnX,btnY+550, 675, 135), "Last Highest: " + PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore), guiStyle_ScoreLabel);
			
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Restores normal time so the next scene doesn't start frozen, then saves this run's results.
	/// </summary>
	void OnDestroy()
	{
		Time.timeScale = 1;
		UpdatePlayerScore();
		
		if(GameSettings.IsFreeVersion)
		{
			AdMobPlugin.HideBanner();
		}
		
	}
	
	/// <summary>
	/// Stores the run's score, raises the best score if it was beaten, then adds the run's minutes
	/// and hours to the totals. Example: a stored total of 50 minutes plus a 25-minute run gives
	/// 75, which carries to 15 minutes and one extra hour.
	/// </summary>
	public static void UpdatePlayerScore()
	{
		PlayerPrefs.SetInt(GameSettings.PL_LevelScore, TouchInput.curScore);
		
		if(TouchInput.curScore > PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore))
		{
			PlayerPrefs.SetInt(GameSettings.PL_LevelHighestScore, TouchInput.curScore);
		}
		
		PlayerPrefs.SetInt(GameSettings.PL_LevelPlayTime_MM, TouchInput.time_mm);
		PlayerPrefs.SetInt(GameSettings.PL_LevelPlayTime_HH, TouchInput.time_hh);
		PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_MM, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_MM)+TouchInput.time_mm);
		
		// Only a single 60-minute carry is made per call.
		if(PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_MM)>=60)
		{
			PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_HH, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_HH)+1);
			PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_MM, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_MM)-60);
		}
		
		PlayerPrefs.SetInt(GameSettings.PL_TotalPlayTime_HH, PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_HH)+TouchInput.time_hh);
		PlayerPrefs.SetInt(GameSettings.PL_TotalGamePlayed, PlayerPrefs.GetInt(GameSettings.PL_TotalGamePlayed)+1);
		
		
	}
	
	
	//loading Bar
	void drawLoadingBar() {
		// Only while a level is loading: covers the screen with a black texture and a "Loading..."
		// label.
		if(Application.isLoadingLevel)
		{
			int totalWidth = 520;
			int totalHeight = 160;
			GUI.DrawTexture(new Rect(0,0,RefScrW,RefScrH),tex_BlackBg);
			GUI.Label(new Rect(RefScrW / 2 - totalWidth / 2 + 100,RefScrH / 2 - totalHeight / 2,totalWidth,totalHeight),"Loading...");
		}
	}
}
