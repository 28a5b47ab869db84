/*
 * Measures the pixel distance from the screen top down to PlaneHUD_BottomPonit and, only when
 * GameSettings.IsFreeVersion is set, starts AdMobPlugin with that offset, shows its banner and
 * prepares interstitials.
 */
using UnityEngine;

public class Start_Admob : MonoBehaviour {

	int distFromTop;

	public Transform PlaneHUD_BottomPonit;


	// Use this for initialization
	void Start ()
	{
		distFromTop = (int)(Screen.height - Camera.mainCamera.WorldToScreenPoint(PlaneHUD_BottomPonit.position).y) ;

		if(GameSettings.IsFreeVersion)
		{
			AdMobPlugin.Initialize("YOUR_ADMOB_PUBLISHER_ID", "YOUR_ADMOB_DEVICE_ID", 30, distFromTop);
			AdMobPlugin.ShowBanner();
			AdMobPlugin.InitInterst("YOUR_ADMOB_PUBLISHER_ID", "YOUR_ADMOB_DEVICE_ID");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
