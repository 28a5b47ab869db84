using UnityEngine;

public class Menu_Main : MonoBehaviour
{
	public Texture2D tex_mainMenu,tex_Locked,tex_Unlocked,tex_BlackBg,tex_Bg1,tex_Bg2,tex_Bg3,tex_Bg4,tex_Instruct1,tex_Instruct2;
	public AudioClip audio_BtnClick;	
	public GUISkin guiSkin_InGameMenu;
	public GUIStyle guiStyle_ScoreMenuLabel,guiStyle_ScoreMenuLabel_Bg,guiStyle_DigitalFont,guiStyle_AchieveLbl,guiStyle_RequestBtn,guiStyle_ShareBtn,guiStyle_GameBgGrid,guiStyle_ScrollView;
	
	MENU currentMenu,oldMenu;
	int RefScrW,RefScrH;
	GameObject dummyTwinGO;
	int twinValueX;
	float scrollSpeed = 5f;
	Vector2 scrollPosition;
	float lastTouched_DeltaY;
	float Lerp_DeltaY;
	float lastTouched_DeltaX;
	float Lerp_DeltaX;	
	int curGameBgIndex,oldGameBgIndex;
	
	void Start()
	{	
		RefScrW = GameSettings.ReferenceScrW;
		RefScrH = GameSettings.ReferenceScrH;
		GameSettings.CalculateGuiScale();
		
		if(PlayerPrefs.HasKey(GameSettings.PL_IsPlayingFirstTime))
		{
			currentMenu = MENU.mainMenu;
			oldMenu = MENU.mainMenu;
		}
			
		else
		{
			currentMenu = MENU.firstGameMsg;
			oldMenu = MENU.firstGameMsg;
			PlayerPrefs.SetInt(GameSettings.PL_IsPlayingFirstTime,1);	
		}
		
			
		curGameBgIndex =  PlayerPrefs.GetInt(GameSettings.PL_GameBgImageIndex);
		oldGameBgIndex = curGameBgIndex;
		
		Transform plane_BG = GameObject.Find("Plane_BG").transform;
		switch(curGameBgIndex)
		{
			case 0: plane_BG.renderer.material.mainTexture = tex_Bg1; break;
			case 1: plane_BG.renderer.material.mainTexture = tex_Bg2; break;
			case 2: plane_BG.renderer.material.mainTexture = tex_Bg3; break;
			case 3: plane_BG.renderer.material.mainTexture = tex_Bg4; break;
		}
		
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		twinValueX = 0;
				
		dummyTwinGO = new GameObject("dummyTwinGO");
		dummyTwinGO.transform.position = new Vector3(-500,0,0);		
		iTween.MoveTo(dummyTwinGO,iTween.Hash("time",0.33f,"x",0,"easeType","linear"));
	}
	
	void Update()
	{
		twinValueX = (int)dummyTwinGO.transform.position.x;
		
		//Input Touch
		if(currentMenu == MENU.achieveMenu || currentMenu == MENU.requestMenu)
		{
#if UNITY_IPHONE || UNITY_ANDROID
			if(Input.touchCount > 0)
			{
				Lerp_DeltaY = 0;
				Lerp_DeltaX = 0;
				Touch touch = Input.touches[0];
				
				if(touch.phase == TouchPhase.Moved)
				{
					////Y axis
					scrollPosition.y += touch.deltaPosition.y * scrollSpeed * (1 / GameSettings.GuiScaleY);
					lastTouched_DeltaY = touch.deltaPosition.y * scrollSpeed * (1 / GameSettings.GuiScaleY);
				}
			}
			
			else
			{
				scrollPosition.y += Mathf.Lerp(lastTouched_DeltaY,0,Lerp_DeltaY);			
				Lerp_DeltaY += Time.deltaTime * scrollSpeed;
			}
			
#endif
		}
		
	}
	
	void OnGUI ()
	{
		//Scale GUI
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0),Quaternion.identity,new Vector3 (GameSettings.GuiScaleX, GameSettings.GuiScaleY, 1)); 
		GUI.skin = guiSkin_InGameMenu;
		
		switch(currentMenu)
		{
			case MENU.mainMenu: mainMenu(); break;
			case MENU.achieveMenu: achieveMenu(); break;
			case MENU.scoreMenu: scoreMenu(); break;
			case MENU.optionMenu: optionMenu(); break;
			case MENU.instrucMenu1: instrucMenu1(); break;
			case MENU.instrucMenu2: instrucMenu2(); break;
			case MENU.instrucMenu3: instrucMenu3(); break;
			case MENU.firstGameMsg: firstGameMsg(); break;
			case MENU.requestMenu: requestMenu(); break;
		}
		
		drawLoadingBar();

		
		if(currentMenu != oldMenu)
		{
			audio.PlayOneShot(audio_BtnClick);
			oldMenu = currentMenu;
			dummyTwinGO.transform.position = new Vector3(-400,0,0);		
			iTween.MoveTo(dummyTwinGO,iTween.Hash("time",0.33f,"x",0,"easeType","easeOutBack"));
		}
	}
	
	void mainMenu()
	{	
		int TotalWidth = RefScrW;
		int TotalHeight = 1012;
		int btnWidth = 600;
		int btnHeight = 135;
		int btnX = (TotalWidth - btnWidth) / 2;
		int btnY = 0;

		GUI.BeginGroup(new Rect(RefScrW / 2 - TotalWidth / 2,RefScrH / 2 - TotalHeight / 2,TotalWidth,TotalHeight));
			if (GUI.Button(new Rect(btnX + twinValueX ,btnY + btnYspacing(btnHeight,0),btnWidth,btnHeight),"PLAY"))
			{
				audio.PlayOneShot(audio_BtnClick);				
				Application.LoadLevel("Scene1");
			}	
			if (GUI.Button(new Rect(btnX + twinValueX * -1,btnY + btnYspacing(btnHeight,1),btnWidth,btnHeight),"SCORE"))
			{
				currentMenu = MENU.scoreMenu;
			}
			if (GUI.Button(new Rect(btnX + twinValueX,btnY + btnYspacing(btnHeight,2),btnWidth,btnHeight),"ACHIEVEMENT"))
			{
				currentMenu = MENU.achieveMenu;
			}
			if (GUI.Button(new Rect(btnX + twinValueX * -1,btnY + btnYspacing(btnHeight,3),btnWidth,btnHeight),"OPTION"))
			{
				currentMenu = MENU.optionMenu;
			}
			if (GUI.Button(new Rect(btnX + twinValueX,btnY + btnYspacing(btnHeight,4),btnWidth,btnHeight),"INSTRUCTION"))
			{
				currentMenu = MENU.instrucMenu1;
			}
			if (GUI.Button(new Rect(btnX + twinValueX * -1,btnY + btnYspacing(btnHeight,5),btnWidth / 2 - 10,btnHeight),"QUIT"))
			{
				audio.PlayOneShot(audio_BtnClick);
				Application.Quit();
			}		
			if (GUI.Button(new Rect(btnX + (btnWidth / 2 + 20) + twinValueX * -1,btnY + btnYspacing(btnHeight,5),btnWidth / 2 - 10,btnHeight),"SHARE"))
			{
				audio.PlayOneShot(audio_BtnClick);
				HeyzapLib.checkin();
			}

		GUI.EndGroup();
		
		if(GameSettings.IsFreeVersion)			
		{
			if (GUI.Button(new Rect(22,RefScrH - 177,370,110),"Rate Me",guiStyle_RequestBtn))
			{
				currentMenu = MENU.requestMenu;
			}
		}
	}
	
	int btnYspacing(int btnHeight,int btnNum)
	{
		return (int)(btnHeight * btnNum * 1.2f);
	}
	
	void achieveMenu()
	{	
		GUI.Box(new Rect(0,0,RefScrW,RefScrH), "ACHIEVEMENT");
		GUILayout.Space(112);
		
		GUILayout.BeginHorizontal ();
		GUILayout.Space (twinValueX * -1);
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.MinWidth(RefScrW),GUILayout.MinHeight(RefScrH / 1.2f));
		AchievementLabel("Make 4 letter word",1);
		AchievementLabel("Make 5 letter word",2);
		AchievementLabel("Make 6 letter word",3);
		AchievementLabel("Score 300",4);
		AchievementLabel("Play game 15 minutes",5);
		AchievementLabel("Make 7 letter word",6);
		AchievementLabel("Make 8 letter word",7);
		AchievementLabel("Score 500",8);
		AchievementLabel("Make 9 letter word",9);
		AchievementLabel("Play game 30 minutes",10);
		AchievementLabel("Make 10 letter word",11);
		AchievementLabel("Make 11 letter word",12);
		AchievementLabel("Score 700",13);
		AchievementLabel("Make 12 letter word",14);
		AchievementLabel("Play game 45 minutes",15);
		AchievementLabel("Score 1000",16);
		AchievementLabel("Make 13 letter word",17);
		AchievementLabel("Make 14 letter word",18);
		AchievementLabel("Score 1200",19);
		AchievementLabel("Make 15 letter word",20);
		AchievementLabel("Play game 60 minutes",21);
		AchievementLabel("Score 1500",22);
		AchievementLabel("Score 2000",23);
		AchievementLabel("Score 3000",24);
		AchievementLabel("Score 5000",25);
		GUILayout.EndScrollView();
		GUILayout.EndHorizontal ();
		
		//Back Button
		drawBackButton();
		GUILayout.Space(33);	
	}
	
	void AchievementLabel(string str_Lbl,int AchieveNum)
	{
		GUILayout.BeginHorizontal ();
			Texture2D tex_Temp;
			string AchieveKey = GameSettings.PL_LevelAchievement + AchieveNum;
			if(PlayerPrefs.HasKey(AchieveKey))
			{
				if(PlayerPrefs.GetInt(AchieveKey) == 1)
				{
					tex_Temp = tex_Unlocked;
				}
				else
				{
					tex_Temp = tex_Locked;				
				}
			}
			else
			{
				tex_Temp = tex_mainMenu;
			}
			
			GUILayout.Box(tex_Temp,GUILayout.Width(112),GUILayout.Height(112));
			GUILayout.Label(str_Lbl,guiStyle_AchieveLbl);	
		GUILayout.EndHorizontal ();
		
		GUILayout.Space(55);	
	}
	
	
	
	void optionMenu()
	{	
		int TotalWidth = RefScrW;
		int TotalHeight = RefScrH;
		int btnWidth = 630;
		int btnHeight = 135;
		int btnX = (TotalWidth - btnWidth) / 2 + twinValueX ;
		int btnY = -22;
		int bgGridSize = 500;
		int GameBgLblY = 200;
		
		GUI.Box(new Rect(0, 0,TotalWidth,TotalHeight), "OPTIONS");		
		
		string strSoundVar;
		if(PlayerPrefs.GetInt(GameSettings.PL_IsSoundEnabled) == 1)
			strSoundVar = "SOUND (ON)";
		else
			strSoundVar = "SOUND (OFF)";
		
		string strMusicVar;
		if(PlayerPrefs.GetInt(GameSettings.PL_IsMusicEnabled) == 1)
			strMusicVar = "MUSIC (ON)";
		else
			strMusicVar = "MUSIC (OFF)";
		
		//Sound
		if (GUI.Button(new Rect(btnX,btnY + btnYspacing(btnHeight,1),btnWidth,btnHeight),strSoundVar))
		{
			audio.PlayOneShot(audio_BtnClick);
			if(PlayerPrefs.GetInt(GameSettings.PL_IsSoundEnabled) == 1)
				PlayerPrefs.SetInt(GameSettings.PL_IsSoundEnabled,0);
			else
				PlayerPrefs.SetInt(GameSettings.PL_IsSoundEnabled,1);
			
			if(PlayerPrefs.GetInt(GameSettings.PL_IsSoundEnabled) == 0)
				Camera.main.GetComponent<AudioSource>().mute = true;
			else
				Camera.main.GetComponent<AudioSource>().mute = false;				
		}
		//Music
		if (GUI.Button(new Rect(btnX,btnY + btnYspacing(btnHeight,2),btnWidth,btnHeight),strMusicVar))
		{
			audio.PlayOneShot(audio_BtnClick);
			if(PlayerPrefs.GetInt(GameSettings.PL_IsMusicEnabled) == 1)
				PlayerPrefs.SetInt(GameSettings.PL_IsMusicEnabled,0);
			else
				PlayerPrefs.SetInt(GameSettings.PL_IsMusicEnabled,1);	

			if(PlayerPrefs.GetInt(GameSettings.PL_IsMusicEnabled) == 0)
				GameObject.Find("GameBgMusic").GetComponent<AudioSource>().mute = true;
			else
				GameObject.Find("GameBgMusic").GetComponent<AudioSource>().mute = false;
		}		

		// Reset Game
		if (GUI.Button(new Rect(btnX ,btnY + btnYspacing(btnHeight,3),btnWidth,btnHeight),"Reset Game"))
		{
			audio.PlayOneShot(audio_BtnClick);
			PlayerPrefs.DeleteAll();
			// Back to GameSettings' defaults: sound and music on, the first background.
			PlayerPrefs.SetInt(GameSettings.PL_IsSoundEnabled,1);
			PlayerPrefs.SetInt(GameSettings.PL_IsMusicEnabled,1);
			Camera.main.GetComponent<AudioSource>().mute = false;
			GameObject.Find("GameBgMusic").GetComponent<AudioSource>().mute = false;
			curGameBgIndex = 0;
		}
		
		GUI.Label(new Rect(RefScrW / 2 - 360,480 + GameBgLblY,720,112),"Select Background",guiStyle_ScoreMenuLabel);
		
		Texture2D[] textureArr;
		textureArr = new Texture2D[4];
		textureArr[0] = tex_Bg1;
		textureArr[1] = tex_Bg2;
		textureArr[2] = tex_Bg3;
		textureArr[3] = tex_Bg4;
		curGameBgIndex = GUI.SelectionGrid(new Rect(RefScrW / 2 - bgGridSize / 2 + twinValueX * -1 ,585 + GameBgLblY,bgGridSize,bgGridSize),
					 				   curGameBgIndex,textureArr,2,guiStyle_GameBgGrid);

		if(curGameBgIndex != oldGameBgIndex)
		{
			audio.PlayOneShot(audio_BtnClick);
			PlayerPrefs.SetInt(GameSettings.PL_GameBgImageIndex,curGameBgIndex);	
			Transform plane_BG = GameObject.Find("Plane_BG").transform;
			switch(curGameBgIndex)
			{
				case 0: plane_BG.renderer.material.mainTexture = tex_Bg1; break;
				case 1: plane_BG.renderer.material.mainTexture = tex_Bg2; break;
				case 2: plane_BG.renderer.material.mainTexture = tex_Bg3; break;
				case 3: plane_BG.renderer.material.mainTexture = tex_Bg4; break;			
			}
			oldGameBgIndex = curGameBgIndex;
			print(curGameBgIndex);
		}	
		
		drawBackButton();
	}

	void scoreMenu()
	{
		int totalWidth = 720;
		int totalHeight = RefScrH;	
		GUI.Box(new Rect(0,0,RefScrW,RefScrH), "SCORE");	
		
		int sc = PlayerPrefs.GetInt(GameSettings.PL_LevelScore);
		int hsc = PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore);
		
		int minPlayed = PlayerPrefs.GetInt(GameSettings.PL_LevelPlayTime_MM);
		int hrPlayed = PlayerPrefs.GetInt(GameSettings.PL_LevelPlayTime_HH);	
		
		int minPlayedTemp = PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_MM);
		int hrPlayedTemp = PlayerPrefs.GetInt(GameSettings.PL_TotalPlayTime_HH);	
		int totalPlayedTemp= PlayerPrefs.GetInt(GameSettings.PL_TotalGamePlayed);
		
		
		GUILayout.BeginArea(new Rect(RefScrW / 2 - totalWidth / 2 + twinValueX,RefScrH / 2 - totalHeight / 2,totalWidth,totalHeight));
			GUILayout.Space(150);
			GUILayout.BeginVertical (); 
			GUILayout.Label("LAST GAME",guiStyle_ScoreMenuLabel_Bg);
			GUILayout.EndVertical();
			GUILayout.Space(33);
			GUILayout.BeginHorizontal ();
			GUILayout.Label("SCORE  " ,guiStyle_ScoreMenuLabel);
			GUILayout.Label(sc.ToString() ,guiStyle_DigitalFont);
			GUILayout.EndHorizontal ();
			GUILayout.Space(22);
			GUILayout.BeginHorizontal ();
			GUILayout.Label("TIME" ,guiStyle_ScoreMenuLabel);
			GUILayout.Label(hrPlayed + "Hrs: " + minPlayed + "Min" ,guiStyle_DigitalFont);
			GUILayout.EndHorizontal ();
			GUILayout.Space(135);
			GUILayout.BeginVertical (); 
			GUILayout.Label("LIFETIME",guiStyle_ScoreMenuLabel_Bg);
			GUILayout.EndVertical();
			GUILayout.Space(33);
			GUILayout.BeginHorizontal ();
			GUILayout.Label("HIGHEST SCORE" ,guiStyle_ScoreMenuLabel);
			GUILayout.Space(22);
			GUILayout.Label(hsc.ToString() ,guiStyle_DigitalFont);
			GUILayout.EndHorizontal ();
			GUILayout.Space(22);
			GUILayout.BeginHorizontal ();
			GUILayout.Label("TOTAL GAME" ,guiStyle_ScoreMenuLabel);
			GUILayout.Label(totalPlayedTemp.ToString() ,guiStyle_DigitalFont);
			GUILayout.EndHorizontal ();
			GUILayout.Space(22);
			GUILayout.BeginHorizontal ();
			GUILayout.Label("TOTAL TIME" ,guiStyle_ScoreMenuLabel);
			GUILayout.Label(hrPlayedTemp.ToString() + "Hrs :" + minPlayedTemp + "Min" ,guiStyle_DigitalFont);
			GUILayout.EndHorizontal ();
			
			//Button
			GUILayout.Space(90);
			GUILayout.BeginHorizontal ();
			GUILayout.Space(20);
			if (GUILayout.Button("SUBMIT",guiStyle_ShareBtn,GUILayout.MinWidth (320),GUILayout.MinHeight (170)))
			{
				audio.PlayOneShot(audio_BtnClick);
				HeyzapLib.submitScore(hsc.ToString(),hsc.ToString() + " Points",GameSettings.HighestScoreID_WordBusterFree);
			}
			GUILayout.Space(60);
			if (GUILayout.Button("RANK",guiStyle_ShareBtn,GUILayout.MinWidth (320),GUILayout.MinHeight (170)))
			{
				audio.PlayOneShot(audio_BtnClick);
				HeyzapLib.showLeaderboards();	
			}	
			GUILayout.EndHorizontal ();
		GUILayout.EndArea();
		
		drawBackButton();
	}
	
	void requestMenu()
	{	
		GUI.Box(new Rect(0,0,RefScrW,RefScrH), string.Empty);
		
		GUILayout.BeginHorizontal ();
		GUILayout.Space (twinValueX);
		scrollPosition = GUILayout.BeginScrollView(scrollPosition,guiStyle_ScrollView, GUILayout.MinWidth(RefScrW - 45),GUILayout.MinHeight(RefScrH));
		GUILayout.Space(22);
		GUILayout.Label("\n\nPlease rate the game and give your valuable reviews in Google Play. " +
						"\n\nYou can also share this game with your friends, using built in [SHARE] button." +
						"\nThanks!!!");

		GUILayout.Space(50);
		if (GUILayout.Button("Rate Me",guiStyle_RequestBtn	))
		{
			audio.PlayOneShot(audio_BtnClick);
			Application.OpenURL("market://details?id=YOUR_APP_ID");
		}
		
		GUILayout.Space(50);
		if (GUILayout.Button("Share",guiStyle_RequestBtn))
		{
			audio.PlayOneShot(audio_BtnClick);
			HeyzapLib.checkin();
		}
		
		GUILayout.EndScrollView();
		GUILayout.EndHorizontal ();
		
		//Back Button
		drawBackButton();
	}
	
	void firstGameMsg()
	{
		int totalWidth = 700;
		int totalHeight = 1200;
		
		GUI.Box(new Rect(0,0,RefScrW,RefScrH), "WELCOME");
		GUILayout.BeginArea(new Rect(RefScrW / 2 - totalWidth / 2 + twinValueX,RefScrH / 2 - totalHeight / 2,totalWidth,totalHeight));
		
		//First game message		
		GUILayout.Space(25);
		GUILayout.Label("This is the first time you are playing this game.\n" +
						"\n" +
						"Want some training? \n");
		
		GUILayout.BeginHorizontal ();
		GUILayout.Space(16);
		if (GUILayout.Button("OKAY",guiStyle_ShareBtn, GUILayout.MinWidth (320),GUILayout.MinHeight (170)	))
		{
			currentMenu = MENU.instrucMenu1;
		}
		GUILayout.Space(40);
		if (GUILayout.Button("NOPE!",guiStyle_ShareBtn, GUILayout.MinWidth (320),GUILayout.MinHeight (170)	))
		{
			currentMenu = MENU.mainMenu;
		}		
		GUILayout.EndHorizontal ();
		
		
		GUILayout.EndArea();
	}

	void instrucMenu1()
	{
		GUI.Box(new Rect(0,0,RefScrW,RefScrH), "INSTRUCTION");
		GUI.DrawTexture(new Rect(0 + twinValueX,0,RefScrW,RefScrH),tex_Instruct1,ScaleMode.StretchToFill);

		if (GUI.Button(new Rect(RefScrW - 280,RefScrH - 157,270,146),"NEXT"	))
		{
			currentMenu = MENU.instrucMenu2;
		}
	}

	void instrucMenu2()
	{
		GUI.Box(new Rect(0,0,RefScrW,RefScrH), "INSTRUCTION");
		GUI.DrawTexture(new Rect(0 - twinValueX,0,RefScrW,RefScrH),tex_Instruct2,ScaleMode.StretchToFill);
		
		if (GUI.Button(new Rect(RefScrW - 280,RefScrH - 157,270,146),"NEXT"	))
		{
			currentMenu = MENU.instrucMenu3;
		}		
	}

	void instrucMenu3()
	{	
		int totalWidth = RefScrW - 45;
		int totalHeight = 970;	
		GUI.Box(new Rect(0,0,RefScrW,RefScrH), "SOME TIPS");	
		
		GUILayout.BeginArea(new Rect(RefScrW / 2 - totalWidth / 2 + twinValueX,RefScrH / 2 - totalHeight / 2,totalWidth,totalHeight));
		GUILayout.BeginVertical ();
		
		GUILayout.Space(100);
		GUILayout.Label("First try to make small words like- IN, GO, EAT, MAD, SKY, HOME etc.\n",guiStyle_ScoreMenuLabel);
		GUILayout.Label("Don't make words that don't exist in Standard English Dictionary like - IPHONE, PAUL, BMW, GOOGLE etc.\n",guiStyle_ScoreMenuLabel);
		
		GUILayout.EndVertical ();
		GUILayout.EndArea();		
		
		//Back Button
		drawBackButton();
	}
	
	void drawBackButton()
	{
		if (GUI.Button(new Rect(RefScrW / 1.5f,RefScrH / 1.1f,270,146),"BACK"	))
		{
			currentMenu = MENU.mainMenu;
		}
	}
	
	void drawLoadingBar()
	{
		if(Application.isLoadingLevel)
		{
			int totalWidth = 520;
			int totalHeight = 160;		
			GUI.DrawTexture(new Rect(0,0,RefScrW,RefScrH),tex_BlackBg);
			GUI.Label(new Rect(RefScrW / 2 - totalWidth / 2 + 100,RefScrH / 2 - totalHeight / 2,totalWidth,totalHeight),"Loading...");
				
		}
	}
}
