/*
 * Sets up each spawned letter body: it is locked to the X-Y plane with only Z rotation free,
 * turned 180 degrees about Y, slowed by heavy drag and given a random mesh color.
 */
using UnityEngine;
using System.Collections;

public class Alphabet : MonoBehaviour {

	// Use this for initialization
	void Start () {
        rigidbody.constraints = RigidbodyConstraints.FreezePositionZ
            | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;

        transform.eulerAngles = new Vector3(0, 180, 0);
        rigidbody.drag = 5;
        // Red is capped lower (0.01 to 0.75) than green and blue (0.2 to 1), which shifts the
        // random colors away from red.
        GetComponentInChildren<MeshRenderer>().renderer.material.color = new Color(Random.Range(0.01f,0.75f),
                                                        Random.Range(0.2f,1f),
                                                        Random.Range(0.2f, 1f));
        
	}
	
	// Update is called once per frame
	void Update () {
	}

    IEnumerator OnCollisionEnter()
    {
        yield return new WaitForSeconds(6);
    }
}
