using UnityEngine;

public class Splat : MonoBehaviour {
	public AudioClip splat;
	bool runonce = true;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	

	}
	void OnTriggerEnter(Collider other) {
		// The splat sound plays only on the first trigger entry.
		if(runonce){
			audio.PlayOneShot(splat);
			runonce = false;
		}
	}
}
