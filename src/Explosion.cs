using UnityEngine;

public class Explosion : MonoBehaviour {
	  
	private float time = 0;
	float TimeToDestroy = 1.5f;
	
	AudioSource audioSource;
	// Use this for initialization
	void Start () {
		
		audioSource = GetComponent<AudioSource>();
		
		// The sound pref is read on every spawn, so a changed setting applies to later explosions.
		if(PlayerPrefs.GetInt(GameSettings.PL_IsSoundEnabled)==0) audioSource.mute = true;
		
		// Random pitch within 10% either way, so repeated explosions sound different.
		audioSource.pitch = Random.Range(0.9f, 1.1f);	
		
		time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Destroys itself after 1.5 s of scaled time, and the timer stops while timeScale is 0.
		if(time > TimeToDestroy) Destroy(this.gameObject);
		
		time += Time.deltaTime;
		
	}
}
