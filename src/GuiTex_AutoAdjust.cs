using UnityEngine;

public class GuiTex_AutoAdjust : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Integer division, so a 1080x1920 screen gives a 216x240 inset.
		int blockSize_X = Screen.width/5;
		int blockSize_Y = Screen.height/8;
		
		guiTexture.pixelInset = new Rect(0, 0, blockSize_X, blockSize_Y);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
