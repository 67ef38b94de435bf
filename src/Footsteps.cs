using UnityEngine;

public class Footsteps : MonoBehaviour {

	// Use this for initialization
	bool runonce;
	void Start () {
		// Looping lets the footstep clip run for as long as W is held.
		audio.loop = true;
		runonce = true;
	}
	
	// Update is called once per frame
	void Update () {
		// runonce stops a second press from restarting the clip until W is released.
		if (Input.GetKeyDown(KeyCode.W)  && runonce){
			audio.Play();
			Debug.Log ("Were Walking!");
			runonce = false;

		}
		else if(Input.GetKeyUp(KeyCode.W))
		{
			runonce = true;
			audio.Stop();
		}
	}
}
