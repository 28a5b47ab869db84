using UnityEngine;

public class DataPath : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Draws the save folder path on screen every GUI pass.
	/// </summary>
	void OnGUI()
	{
		GUI.Label(new Rect(10,300,450,80), "Path=" + Application.persistentDataPath);
	}
}
