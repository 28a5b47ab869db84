/*
 * Slides this object right at y 0.6 from x -0.5, holds it for 3.5 seconds once x reaches 0.5, then
 * destroys it after x passes 1.5. Its audio is muted when the sound setting is 0.
 */
using UnityEngine;
using System.Collections;

public class Notify_Achievement : MonoBehaviour {
	
	float movePosX;
	float speed;
	float initialSpeed = 1.2f;
	Vector3 startPos = new Vector3(-0.5f,0.6f,0);
	Vector3 endPos = new Vector3(1.5f,0.6f,0);
	
	bool step1 = true;
	
	// Use this for initialization
	void Start () 
	{
		movePosX = startPos.x;
		speed = initialSpeed;
		
		transform.position = startPos;
		
		//Sound
		if(PlayerPrefs.GetInt(GameSettings.PL_IsSoundEnabled) == 0)
			audio.mute = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position = new Vector3(movePosX,startPos.y,0);
				
		if(movePosX > endPos.x)
			Destroy(gameObject);
		
		if(movePosX >= 0.5f && step1)
		{
			StartCoroutine("Step2");
			// Cleared so the pause starts only once, not on every frame past 0.5.
			step1 = false;
		}
			
		
		//start movement
		movePosX += speed * Time.deltaTime;
				
	}
	
	IEnumerator Step2()
	{
		speed = 0f;
		yield return new WaitForSeconds(3.5f);
		speed = initialSpeed;
	}
}
