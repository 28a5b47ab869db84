/*
 * Slides this object right at y 0.7 from x -0.5 at 0.5 units per second, holds it for 3 seconds
 * once x reaches 0.5, then destroys it after x passes 1.2.
 */
using UnityEngine;
using System.Collections;

public class Notify_CurLevel : MonoBehaviour {
	
	float movePosX;
	float speed;
	float initialSpeed = 0.5f;

	Vector3 startPos = new Vector3(-0.5f,0.7f,0);
	Vector3 endPos = new Vector3(1.2f,0.7f,0);

	bool step1 = true;
	
	// Use this for initialization
	void Start () 
	{
		movePosX = startPos.x;
		speed = initialSpeed;

		transform.position = startPos;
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
			step1 = false;
		}
				
		//start movement
		movePosX += speed * Time.deltaTime;
		
	}
	
	IEnumerator Step2()
	{
		// A zero speed freezes movePosX in Update until the wait ends and the speed is restored.
		speed = 0f;
		yield return new WaitForSeconds(3f);
		speed = initialSpeed;
	}
}
