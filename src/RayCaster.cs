/*
 * Flags Menu_InGame.IsPlayerLost once the ray along this object's right axis has hit an
 * alphabet-tagged piece within 100 units for over 8 seconds in a row; any miss resets the timer.
 */
using UnityEngine;

public class RayCaster : MonoBehaviour {

	float time;

	// Use this for initialization
	void Start ()
	{
		time = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Ray ray = new Ray(transform.position, transform.right);
		RaycastHit hit;

		if(Physics.Raycast(ray, out hit, 100) && hit.collider.transform.parent.CompareTag("alphabet")) {

			if(time > 8) {
				Menu_InGame.IsPlayerLost = true;
			}

			Debug.DrawLine(transform.position, hit.point, Color.blue);
			time += Time.deltaTime;
		}
		else 
		{
			time = 0;
		}
		
	}
}
