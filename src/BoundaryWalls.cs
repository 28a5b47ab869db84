using UnityEngine;

public class BoundaryWalls : MonoBehaviour {
	
	/// <summary>
	/// Must sit on a camera object. Screen pixel (0,0) is bottom-left, so the walls snap to the
	/// bottom, left and right screen edges and keep their other coordinates.
	/// </summary>
	public Transform wallBottom, wallLeft, wallRight;
	
	// Use this for initialization
	void Start () {
		//position bottom wall
		wallBottom.position = new Vector3 (wallBottom.position.x, 
											camera.ScreenToWorldPoint(new Vector3(0,0,0)).y, 
											wallBottom.position.z);
		
		//position left wall
		wallLeft.position = new Vector3 (camera.ScreenToWorldPoint(new Vector3(0,0,0)).x,
											wallLeft.position.y,
											wallLeft.position.z);
		
		//position right wall
		wallRight.position = new Vector3 (camera.ScreenToWorldPoint(new Vector3(Screen.width,0,0)).x,
											wallRight.position.y,
											wallRight.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
