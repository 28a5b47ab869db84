/*
 * Shows Msg as a label that rises from mid-screen, fades and then destroys its own object. Update
 * ages it: after 0.8 s fading starts at 4 alpha per second, so it vanishes about 0.25 s later.
 * OnGUI draws it in the reference layout scaled by GameSettings.
 */
using UnityEngine;

public class ShowMsg : MonoBehaviour {

	public GUISkin guiSkin;
	public string Msg = "NULL";

	float time;
	float deltaY;
	bool isFadeMsgEnabled;

	float msgMaxVisibilityTime = 0.8f;
	float msgFadeLevel = 1;
	float msgFadingDelta = 4;

	// Use this for initialization
	void Start ()
	{
		time = 0;
		isFadeMsgEnabled = false;
		deltaY = Screen.height/8;
		GameSettings.CalculateGuiScale();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(time > msgMaxVisibilityTime) {
			isFadeMsgEnabled = true;
		}

		if(isFadeMsgEnabled) {

			if(msgFadeLevel <= 0f) {
				Destroy(gameObject);
			}

			msgFadeLevel -= Time.deltaTime*msgFadingDelta;
		}

		time += Time.deltaTime;
	}

	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity, new Vector3(GameSettings.GuiScaleX, GameSettings.GuiScaleY, 1f));
		GUI.skin = guiSkin;
		GUI.depth = 1;
		GUILayout.BeginArea(new Rect(0,0,GameSettings.ReferenceScrW, GameSettings.ReferenceScrH));
		GUILayout.BeginVertical();

		// The label starts at half the reference height and climbs deltaY, an eighth of the screen
		// height, per second of age.
		GUILayout.Space(GameSettings.ReferenceScrH/2 - time*deltaY);
		GUI.color = new Color(1,1,1,msgFadeLevel);
		GUILayout.Label(Msg);
	
		GUILayout.EndVertical();
		GUILayout.EndArea();
	}
}
