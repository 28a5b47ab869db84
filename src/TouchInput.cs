/*
 * Runs the word game's picking, checking and scoring. Start loads a newline-separated word list
 * into a lookup and into static per-length lists of 3 to 15 letters, applies the saved sound,
 * music and background settings and resets the clock and score. Each frame Update advances an
 * h:m:s play clock and turns a Fire1 click on a piece whose parent is tagged "alphabet" into a
 * letter on selectedWord. A click on the Enter GUITexture looks the word up: a valid word starts
 * the DestroySelectedAlphabets coroutine, which scores, blasts and removes the pieces and blocks
 * input until it ends, and an invalid word is recoloured and dropped. Achievements are PlayerPrefs
 * flags keyed by PL_LevelAchievement plus an index, shown once through ShowAchievementMsg.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class TouchInput : MonoBehaviour {

	/// <summary>
	/// One word per line, matched exactly; letters are appended in upper case, so only upper-case
	/// lines without extra spaces can ever be found.
	/// </summary>
	public TextAsset textAsset_Dictionary;

	public Transform prefab_Explosion;
	public Transform prefab_ShowMsg;
	public Transform prefab_AchieveMsg;

	public AudioClip audio_CorrectWord;
	public AudioClip audio_IncorrectWord;
	public AudioClip audio_AlphabetSelect;
	public AudioClip audio_ErrorMsg;
	
	public Texture2D tex_Bg1;
	public Texture2D tex_Bg2;
	public Texture2D tex_Bg3;
	public Texture2D tex_Bg4;

	public GUITexture guiTex_Enter;
	public GUISkin mySkin;
	public GUIStyle guiStyle_EnterBtn;
	public GUIStyle guiStyle_TimeFont;
	public GUIStyle guiStyle_ScoreNword;
	
	/// <summary>
	/// Static and reset to 0 by Start; DestroySelectedAlphabets adds to it and
	/// CheckPL_ScoreAndTimeAchievement compares it with the saved best.
	/// </summary>
	public static int curScore;
	
	/// <summary>
	/// False while DestroySelectedAlphabets runs; both the letter pick and the Enter check in
	/// Update need it true.
	/// </summary>
	bool isReadyToSelectAlphabet;
	/// <summary>
	/// True at the start of each session and cleared after the first new best, so later bests are
	/// saved without a message.
	/// </summary>
	bool isUpdateHighestScore;

	/// <summary>
	/// Play clock: time holds seconds within the current minute, time_ss is its whole part, and
	/// Update carries full minutes into time_mm and full hours into time_hh.
	/// </summary>
	public static int time_mm;
	public static int time_hh;
	int time_ss;

	float time;

	string selectedWord;
	/// <summary>
	/// Each accepted pick adds its piece here and, for names Chr_A(Clone) to Chr_Z(Clone), one
	/// upper-case letter to selectedWord; the two are always cleared together.
	/// </summary>
	List<Transform> selectedWordTransformList;
	
	/// <summary>
	/// Works as a set: every value is 0 and only ContainsKey is ever queried.
	/// </summary>
	Dictionary<string, int> dictionary;

	/// <summary>
	/// Start fills each list with the words of exactly that length; words of other lengths go only
	/// into dictionary.
	/// </summary>
	public static List<string> list_3LetterWords;
	
	public static List<string> list_4LetterWords;

	public static List<string> list_5LetterWords;

	public static List<string> list_6LetterWords;

	public static List<string> list_7LetterWords;

	public static List<string> list_8LetterWords;

	public static List<string> list_9LetterWords;

	public static List<string> list_10LetterWords;

	public static List<string> list_11LetterWords;

	public static List<string> list_12LetterWords;

	public static List<string> list_13LetterWords;

	public static List<string> list_14LetterWords;

	public static List<string> list_15LetterWords;

	/// <summary>
	/// OnGUI lays out in this reference size; guiScaleX and guiScaleY stretch it to the real
	/// screen.
	/// </summary>
	int RefScrW;
	int RefScrH;

	float guiScaleX;
	float guiScaleY;

	/// <summary>
	/// Used by DestroySelectedAlphabets: pieces within radius world units of each removed piece get
	/// an explosion force of power.
	/// </summary>
	float radius = 5.0f;
	float power = 700.0f;


	// Use this for initialization
	void Start ()
	{
		RefScrW = GameSettings.ReferenceScrW;
		RefScrH = GameSettings.ReferenceScrH;
		
		// If the screen is twice the reference width this is 2, so OnGUI's 250-unit clock label
		// becomes 500 pixels wide.
		guiScaleX = (float)Screen.width / RefScrW;
		guiScaleY = (float)Screen.height / RefScrH;
		
		// The Enter texture is sized in real pixels, screen width / 4.6 by height / 8, and placed
		// near the top-left in viewport units; zero scale leaves the inset alone to set its size.
		guiTex_Enter.guiTexture.pixelInset = new Rect(0, 0, Screen.width/4.6f, Screen.height/8);
		guiTex_Enter.transform.position = new Vector3(0.02f, 0.88f, 1f);
		guiTex_Enter.transform.localScale = Vector3.zero;

		time = 0;
		time_mm = 0;
		time_hh = 0;
		time_ss = 0;
		curScore = 0;

		isReadyToSelectAlphabet = true;
		isUpdateHighestScore = true;

		selectedWord = string.Empty;
		selectedWordTransformList = new List<Transform>();
		
		dictionary = new Dictionary<string, int>();

		list_3LetterWords = new List<string>();
		list_4LetterWords = new List<string>();
		list_5LetterWords = new List<string>();
		list_6LetterWords = new List<string>();
		list_7LetterWords = new List<string>();
		list_8LetterWords = new List<string>();
		list_9LetterWords = new List<string>();
		list_10LetterWords = new List<string>();
		list_11LetterWords = new List<string>();
		list_12LetterWords = new List<string>();
		list_13LetterWords = new List<string>();
		list_14LetterWords = new List<string>();
		list_15LetterWords = new List<string>();

		// A key never saved reads as 0, so sound and music start muted unless the settings were
		// stored as non-zero.
		if(PlayerPrefs.GetInt(GameSettings.PL_IsSoundEnabled) == 0) {
			Camera.main.GetComponent<AudioSource>().mute = true;
		}

		if(PlayerPrefs.GetInt(GameSettings.PL_IsMusicEnabled) == 0) {
			GameObject.Find("GameBgMusic").GetComponent<AudioSource>().mute = true;
		}

		// A missing key gives 0, the first background; any index outside 0 to 3 leaves the plane's
		// current texture.
		int bgImageIndex = PlayerPrefs.GetInt(GameSettings.PL_GameBgImageIndex);

		Transform plane_BG = GameObject.Find("Plane_BG").transform;
		
		switch (bgImageIndex)
		{
		case 0: plane_BG.renderer.material.mainTexture = tex_Bg1; break;
		case 1: plane_BG.renderer.material.mainTexture = tex_Bg2; break;
		case 2: plane_BG.renderer.material.mainTexture = tex_Bg3; break;
		case 3: plane_BG.renderer.material.mainTexture = tex_Bg4; break;
		}

		StringReader reader = new StringReader(textAsset_Dictionary.text);
	
		string line;

		while ((line = reader.ReadLine()) != null) 
		{
			// Every line, an empty one included, becomes a key; a repeated line makes
			// Dictionary.Add throw, which ends Start before the remaining words are loaded and the
			// reader closed.
			dictionary.Add(line, 0);

			// Each word also goes into the list of its exact length.
			if(line.Length == 3) {
				list_3LetterWords.Add(line);
			}

			if(line.Length == 4) {
				list_4LetterWords.Add(line);
			}

			if(line.Length == 5) {
				list_5LetterWords.Add(line);
			}

			if(line.Length == 6) {
				list_6LetterWords.Add(line);
			}

			if(line.Length == 7) {
				list_7LetterWords.Add(line);
			}

			if(line.Length == 8) {
				list_8LetterWords.Add(line);
			}

			if(line.Length == 9) {
				list_9LetterWords.Add(line);
			}

			if(line.Length == 10) {
				list_10LetterWords.Add(line);
			}

			if(line.Length == 11) {
				list_11LetterWords.Add(line);
			}

			if(line.Length == 12) {
				list_12LetterWords.Add(line);
			}

			if(line.Length == 13) {
				list_13LetterWords.Add(line);
			}

			if(line.Length == 14) {
				list_14LetterWords.Add(line);
			}

			if(line.Length == 15) {
				list_15LetterWords.Add(line);
			}

		}
		
		reader.Close();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Trace: time reaching 60.01 gives time_ss 60, so time_mm rises and time restarts at 0,
		// dropping the 0.01; time_ss stays 60 until the next frame recomputes it.
		time += Time.deltaTime;	
		time_ss = (int)time;

		if(time_ss != 0 && time_ss % 60 == 0) {
			time_mm++;
			time = 0;
		}

		// At 60 minutes time_mm returns to 0 and time_hh counts the hour.
		if(time_mm != 0 && time_mm % 60 == 0) {
			time_hh++;
			time_mm = 0;
		}


		// The m key shows the 10-letter achievement message without storing the flag.
		if(Input.GetKeyDown("m")) {
			ShowAchievementMsg("Make 10 letter word");
		}


		// for ray cast 
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		// A pick needs, in one frame, a hit within 100 units under the mouse, a Fire1 press, a hit
		// collider with a parent, no running destroy coroutine and the in-game menu hidden; the
		// parent is the piece that is tagged, named and stored.
		if(Physics.Raycast(ray, out hit, 100.0f) && Input.GetButtonDown("Fire1") && hit.collider.transform.parent
		   && isReadyToSelectAlphabet && !Menu_InGame.Show_InGameMenu) {
			
			Transform pickedAlphabet = hit.collider.transform.parent;
			
			if(pickedAlphabet.CompareTag("alphabet")) {
				
				// The hit mesh turns red before any check; the over-length branch then recolours
				// it with the rest.
				hit.collider.renderer.material.color = Color.red;
			
				bool haveAlreadyPicked = false;
				
				// Pieces are compared by reference, so two pieces showing the same letter count as
				// different picks.
				foreach (Transform selectedT in selectedWordTransformList) {
					if(selectedT == pickedAlphabet) {
						haveAlreadyPicked = true;
						break;
					}
				}
				
				// A repeated pick plays the error sound and leaves the selection as it was.
				if(haveAlreadyPicked) {
					audio.PlayOneShot(audio_ErrorMsg);
					ShowMessage("Can't select an alphabet twice!");
				}
				else if(selectedWordTransformList.Count >= 15)
				{
					// A 16th pick is refused: the piece is added only so the loop below recolours
					// it along with the 15 already chosen, then the whole selection is dropped.
					audio.PlayOneShot(audio_ErrorMsg);
					ShowMessage("Can't be that large!");
					
					selectedWordTransformList.Add(pickedAlphabet);
					
					for(int j=0; j< selectedWordTransformList.Count; j++)
					{
						// Red is drawn from 0.01 to 0.75 and green and blue from 0.2 to 1, so each
						// released piece gets a new random colour; the MeshRenderer is searched in
						// the piece's children.
						Color randomColor = new Color(UnityEngine.Random.Range(0.01f, 0.75f), UnityEngine.Random.Range(0.2f, 1.0f), UnityEngine.Random.Range(0.2f, 1.0f));
						( selectedWordTransformList[j].gameObject.GetComponentInChildren(typeof(MeshRenderer)) as MeshRenderer ).renderer.material.color = randomColor;
					}
					
					selectedWordTransformList.Clear();
					
					selectedWord = string.Empty;
					
				}
				else
				{
					
					// The letter comes from the spawned piece's name, e.g. Chr_Q(Clone) appends Q;
					// an unknown name appends nothing, yet the piece is still recorded below.
					switch (pickedAlphabet.name)
					{
					case "Chr_A(Clone)": selectedWord = selectedWord + "A"; break;
					case "Chr_B(Clone)": selectedWord = selectedWord + "B"; break;
					case "Chr_C(Clone)": selectedWord = selectedWord + "C"; break;
					case "Chr_D(Clone)": selectedWord = selectedWord + "D"; break;
					case "Chr_E(Clone)": selectedWord = selectedWord + "E"; break;
					case "Chr_F(Clone)": selectedWord = selectedWord + "F"; break;
					case "Chr_G(Clone)": selectedWord = selectedWord + "G"; break;
					case "Chr_H(Clone)": selectedWord = selectedWord + "H"; break;
					case "Chr_I(Clone)": selectedWord = selectedWord + "I"; break;
					case "Chr_J(Clone)": selectedWord = selectedWord + "J"; break;
					case "Chr_K(Clone)": selectedWord = selectedWord + "K"; break;
					case "Chr_L(Clone)": selectedWord = selectedWord + "L"; break;
					case "Chr_M(Clone)": selectedWord = selectedWord + "M"; break;
					case "Chr_N(Clone)": selectedWord = selectedWord + "N"; break;
					case "Chr_O(Clone)": selectedWord = selectedWord + "O"; break;
					case "Chr_P(Clone)": selectedWord = selectedWord + "P"; break;
					case "Chr_Q(Clone)": selectedWord = selectedWord + "Q"; break;
					case "Chr_R(Clone)": selectedWord = selectedWord + "R"; break;
					case "Chr_S(Clone)": selectedWord = selectedWord + "S"; break;
					case "Chr_T(Clone)": selectedWord = selectedWord + "T"; break;
					case "Chr_U(Clone)": selectedWord = selectedWord + "U"; break;
					case "Chr_V(Clone)": selectedWord = selectedWord + "V"; break;
					case "Chr_W(Clone)": selectedWord = selectedWord + "W"; break;
					case "Chr_X(Clone)": selectedWord = selectedWord + "X"; break;
					case "Chr_Y(Clone)": selectedWord = selectedWord + "Y"; break;
					case "Chr_Z(Clone)": selectedWord = selectedWord + "Z"; break;
					default: print ("unknown alphabet"); break;
					}
					
					audio.PlayOneShot(audio_AlphabetSelect);
					
					selectedWordTransformList.Add(pickedAlphabet);
					
					// The growing word is shown as a floating message that replaces the previous
					// one.
					ShowMessage(selectedWord);
				
				}
			}
			else
			{
				print ("other collider");
			}
		}

		// Enter is hit-tested on the GUITexture, not on the OnGUI button, whose click does
		// nothing. Like a tap, it waits while a word is exploding.
		if(guiTex_Enter.HitTest(Input.mousePosition) && Input.GetKeyDown("mouse 0") && isReadyToSelectAlphabet && !Menu_InGame.Show_InGameMenu) {

			// Score and time achievements run on every Enter press before the word is judged, so
			// points from this word only count at a later press.
			CheckPL_ScoreAndTimeAchievement();
			
			if(selectedWordTransformList.Count > 0)
			{
				// The word is looked up exactly as built; a valid one is handed to the coroutine,
				// which clears the selection when done.
				if(dictionary.ContainsKey(selectedWord))
				{
					// Must come before the coroutine clears selectedWord, since the achievement
					// depends on its length.
					CheckPL_WordLengthAchievement();

					StartCoroutine(DestroySelectedAlphabets());
				}
				else
				{
					// An unknown word leaves its pieces in play, recoloured at random, and
					// discards the selection.
					for(int j=0; j< selectedWordTransformList.Count; j++)
					{
						Color randomColor = new Color(UnityEngine.Random.Range(0.01f, 0.75f), UnityEngine.Random.Range(0.2f, 1.0f), UnityEngine.Random.Range(0.2f, 1.0f));
						( selectedWordTransformList[j].gameObject.GetComponentInChildren(typeof(MeshRenderer)) as MeshRenderer ).renderer.material.color = randomColor;
					}
					
					audio.PlayOneShot(audio_IncorrectWord);
					ShowMessage("Is That a Word?");
					
					selectedWordTransformList.Clear();
					
					selectedWord = string.Empty;
					
				}
			}
			else
			{
				audio.PlayOneShot(audio_ErrorMsg);
				ShowMessage("First select a Word!");
				
			}
		} 
	}

	
	/// <summary>
	/// Unlocks, once across sessions, the achievement for the accepted word's length from 4 to 15,
	/// each under PL_LevelAchievement plus a fixed index; a stored 1 means unlocked, and any other
	/// value, a missing key included, means locked. Other lengths, such as 3, unlock nothing. Must
	/// run while selectedWord still holds the accepted word.
	/// </summary>
	public void CheckPL_WordLengthAchievement()
	{
		switch (selectedWord.Length)
		{
		case 4: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+1) != 1) {
				ShowAchievementMsg("Make 4 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+1, 1);
			}
			break;
		case 5: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+2) != 1) {
				ShowAchievementMsg("Make 5 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+2, 1);
			}
			break;
		case 6: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+3) != 1) {
				ShowAchievementMsg("Make 6 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+3, 1);
			}
			break;
		case 7: 
			// The indices skip numbers because the two achievement methods share one range: word
			// lengths use 1, 2, 3, 6, 7, 9, 11, 12, 14, 17, 18 and 20, scores 4, 8, 13, 16, 19 and
			// 22 to 25, play time 5, 10, 15 and 21, so each of 1 to 25 is used exactly once.
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+6) != 1) {
				ShowAchievementMsg("Make 7 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+6, 1);
			}
			break;
		case 8: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+7) != 1) {
				ShowAchievementMsg("Make 8 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+7, 1);
			}
			break;
		case 9: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+9) != 1) {
				ShowAchievementMsg("Make 9 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+9, 1);
			}
			break;
		case 10: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+11) != 1) {
				ShowAchievementMsg("Make 10 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+11, 1);
			}
			break;
		case 11: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+12) != 1) {
				ShowAchievementMsg("Make 11 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+12, 1);
			}
			break;
		case 12: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+14) != 1) {
				ShowAchievementMsg("Make 12 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+14, 1);
			}
			break;
		case 13: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+17) != 1) {
				ShowAchievementMsg("Make 13 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+17, 1);
			}
			break;
		case 14: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+18) != 1) {
				ShowAchievementMsg("Make 14 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+18, 1);
			}
			break;
		case 15: 
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+20) != 1) {
				ShowAchievementMsg("Make 15 letter word");
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+20, 1);
			}
			break;

		}

	
	}

	/// <summary>
	/// Records each new high score, announcing only the first in a session, and unlocks score and
	/// play-time thresholds once each.
	/// </summary>
	public void CheckPL_ScoreAndTimeAchievement()
	{
		// For_Checking_PlayerHighestScore
		if(curScore > PlayerPrefs.GetInt(GameSettings.PL_LevelHighestScore)) 
		{
			PlayerPrefs.SetInt(GameSettings.PL_LevelHighestScore, curScore);
			// The message shows only for the first new best this session.
			if(isUpdateHighestScore)
				ShowAchievementMsg("New Highest Score!");
			isUpdateHighestScore = false;
		}
		
		// Thresholds are tested independently, so one press can unlock several: a first check at
		// 550 points unlocks Score 300 and Score 500, and as each message replaces the last, only
		// Score 500 stays shown.
		if(curScore >= 300 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+4) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+4, 1);
			ShowAchievementMsg("Score 300");
		}

		if(curScore >= 500 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+8) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+8, 1);
			ShowAchievementMsg("Score 500");
		}

		if(curScore >= 700 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+13) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+13, 1);
			ShowAchievementMsg("Score 700");
		}
		
		if(curScore >= 1000 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+16) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+16, 1);
			ShowAchievementMsg("Score 1000");
		}

		if(curScore >= 1200 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+19) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+19, 1);
			ShowAchievementMsg("Score 1200");
		}
		
		if(curScore >= 1500 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+22) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+22, 1);
			ShowAchievementMsg("Score 1500");
		}
		
		if(curScore >= 2000 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+23) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+23, 1);
			ShowAchievementMsg("Score 2000");
		}
		
		if(curScore >= 3000 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+24) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+24, 1);
			ShowAchievementMsg("Score 3000");
		}

		if(curScore >= 5000 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+25) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+25, 1);
			ShowAchievementMsg("Score 5000");
		}

		// Play time is read at the moment Enter is pressed, so a threshold unlocks only at the
		// first press after it is reached.
		if(time_mm >= 15 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+5) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+5, 1);
			ShowAchievementMsg("Play game 15 minutes");
		}

		if(time_mm >= 30 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+10) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+10, 1);
			ShowAchievementMsg("Play game 30 minutes");
		}

		if(time_mm >= 45 && PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+15) != 1) {
			PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+15, 1);
			ShowAchievementMsg("Play game 45 minutes");
		}

		// time_mm wraps to 0 when the hour rolls over, so the hour count stands for minute 60.
		if(time_mm >= 60 || time_hh >= 1) {
			if(PlayerPrefs.GetInt(GameSettings.PL_LevelAchievement+21) != 1) {
				PlayerPrefs.SetInt(GameSettings.PL_LevelAchievement+21, 1);
				ShowAchievementMsg("Play game 60 minutes");
			}
		}
	}
	
	/// <summary>
	/// Locks selection, adds the word length squared to curScore at once (5 letters give 25), then
	/// for each piece pushes nearby pieces, spawns prefab_Explosion and destroys the piece, 0.2 s
	/// apart. After a further 0.5 s it announces the points, clears the selection and unlocks, so a
	/// 5-letter word blocks input for about 5 × 0.2 + 0.5 = 1.5 s.
	/// </summary>
	IEnumerator DestroySelectedAlphabets()
	{
		isReadyToSelectAlphabet = false;
		
		curScore = curScore + selectedWord.Length * selectedWord.Length;
		
		for(int i=0; i< selectedWordTransformList.Count; i++)
		{
			Transform curAlphabet = selectedWordTransformList[i];
			Vector3 explosionPos = curAlphabet.transform.position;
			
			// for applying force on mv boxes
			Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);

			// Pieces are reached through their colliders' parents, as in picking; a piece with
			// several colliders in range is pushed once per collider, and the piece about to be
			// removed is pushed too.
			foreach (Collider hitCollider in colliders) 
			{
				if(hitCollider.transform.parent) {
					if(hitCollider.transform.parent.CompareTag("alphabet"))
					{
						// The 3.0 upwards modifier lowers the force's apparent origin so pieces
						// are also thrown upward.
						hitCollider.transform.parent.rigidbody.AddExplosionForce(power, explosionPos, radius, 3.0f);
					}
				}
			}
			
			Instantiate(prefab_Explosion, curAlphabet.transform.position, Quaternion.identity);
			
			if(curAlphabet.gameObject) {
				Destroy(curAlphabet.gameObject);
			} else {
				print ("No Alphabet gameObject");
			}

			yield return new WaitForSeconds(0.2f);
		}
		
		yield return new WaitForSeconds(0.5f);
		
		audio.PlayOneShot(audio_CorrectWord);
		// selectedWord is still intact here, so the message repeats the points added at the start.
		ShowMessage("+" + (selectedWord.Length * selectedWord.Length) + " Points");
		
		selectedWordTransformList.Clear();
		
		selectedWord = string.Empty;
		
		// Selection reopens only after the list and word are cleared.
		isReadyToSelectAlphabet = true;
	}
	
	
	/// <summary>
	/// Destroys any objects tagged msg, then spawns prefab_ShowMsg carrying the text; its ShowMsg
	/// component raises, fades and removes it. Destroy takes effect at the end of the frame.
	/// </summary>
	void ShowMessage(string _msg)
	{
		GameObject[] shownMsgs = GameObject.FindGameObjectsWithTag("msg");
		
		if(shownMsgs.Length >= 1)
		{
			foreach (GameObject item in shownMsgs) {
				Destroy(item);
			}
		}
		
		Transform newMsg = (Transform)Instantiate(prefab_ShowMsg);
		newMsg.GetComponent<ShowMsg>().Msg = _msg;
	}


	/// <summary>
	/// Same replace-then-spawn order for objects tagged achieveMsg, writing the text into the new
	/// object's GUIText.
	/// </summary>
	void ShowAchievementMsg(string curAchieveMsg)
	{
		GameObject[] shownAchieveMsgs = GameObject.FindGameObjectsWithTag("achieveMsg");

		if(shownAchieveMsgs.Length >= 1)
		{
			foreach (GameObject item in shownAchieveMsgs) {
				Destroy(item);
			}
		}

		Transform newAchieveMsg = (Transform)Instantiate(prefab_AchieveMsg);
		newAchieveMsg.GetComponent<GUIText>().text = curAchieveMsg;
	}

	/// <summary>
	/// Lays out in reference units scaled to the screen: the clock at top right as h:m:s without
	/// zero padding, e.g. 0:5:7, then a row with the ENTER button beside a column of the current
	/// word and the score.
	/// </summary>
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity, new Vector3(guiScaleX, guiScaleY, 1f));
		
		int scoreInterval = 78;
		int enterBtnWidth = 270;
		int enterBtnHeight = 225;

		// For_Time_Font
		GUI.Label(new Rect(RefScrW-250, 10, 250, 40), time_hh+ ":" + time_mm + ":" + time_ss, guiStyle_TimeFont);



		GUILayout.BeginHorizontal();
		
		// The button takes at least 270 by 225 reference units, which pushes the word and score
		// column to its right.
		if(GUILayout.Button("ENTER", guiStyle_EnterBtn , GUILayout.MinWidth(enterBtnWidth), GUILayout.MinHeight(enterBtnHeight))) 
		{
		}
		
		GUILayout.BeginVertical();
		
		GUILayout.Space(5);
		GUILayout.Label("WORD:"+selectedWord, guiStyle_ScoreNword);
		
		GUILayout.Space(scoreInterval);
		GUILayout.Label("SCORE:" + curScore, guiStyle_ScoreNword);
		
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		
	}
}
