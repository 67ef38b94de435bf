/*
 * Flickers a light: it stays on for a random 0.025 to 3 s (0.1 to 3 s the first time), then goes
 * off for 0.01 to 0.03 s, timed by realtimeSinceStartup.
 */
using UnityEngine;

public class MenuCreepyStuff : MonoBehaviour {

	public AudioClip WalkSound;
	public Light FlashyLight;
	float NextFlash;
	float LastFlash;
	bool IsLightOff;
	float UntilOff;
	// Use this for initialization
	void Start () {
		NextFlash = Random.Range (0.1f,3f);
		LastFlash = 0;
	}
	
	// Update is called once per frame
	void Update (){
		if (!IsLightOff && Time.realtimeSinceStartup > LastFlash + NextFlash) {
			LastFlash = Time.realtimeSinceStartup;
			NextFlash = Random.Range(0.025f,3);
			UntilOff = Random.Range (0.01f,0.03f);
			IsLightOff = true;
			FlashyLight.enabled = false;
		}
		else if(IsLightOff && Time.realtimeSinceStartup > LastFlash + UntilOff)
		{
			IsLightOff = false;
			FlashyLight.enabled = true;
			// Restarting the clock here measures the next on-period from when the light returns.
			LastFlash = Time.realtimeSinceStartup;
		}
	}
}
