using UnityEngine;

public class Rotate_GridProjection : MonoBehaviour {

	public float RotationSpeed = 0.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Runs in FixedUpdate, so the turn rate depends on the physics step, not the frame rate.
		transform.RotateAround(Vector3.forward, RotationSpeed);
	}
}
