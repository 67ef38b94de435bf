/*
 * Vent on BaseObject's hold timer: a hold with enough items plays clip1, then drops Rigid by
 * turning on its gravity; too few items only log. ResetBehavoir on release stops audio and rearms
 * the steps, but gravity stays on.
 */
using UnityEngine;

public class Vent : BaseObject {

	PlayerStatus stats;
	bool runonce;
	bool runonce1;
	bool runonce2;
	public GameObject Rigid;
	// Use this for initialization
	void Start () {
		runonce = true;
		runonce1 = true;
		runonce2 = true;
		call ();
		stats = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		stats.GetComponent<CharacterMotor>().MaxSpeedInDirection(new Vector3 (0.2f,0.2f,0.2f));
	}
	
	public override void PositiveReaction(float Seconds){
		// With m_fHoldTime 1: clip1 plays past 1 s, and past 2 s clip2 plays and gravity turns on;
		// clearing runonce1 and runonce2 keeps this from repeating until release.
		if (Seconds > m_fHoldTime * 2 && runonce1){
			
			Debug.Log ("ThirdStep");
			audio.PlayOneShot(clip2);
			audio.loop = false;
			Rigid.GetComponent<Rigidbody>().useGravity = true;
			runonce1 = false;
			runonce2 = false;
			
		}
		else if(Seconds > m_fHoldTime * 1.5 && runonce2)
		{
			runonce1 = true;
			Debug.Log ("SecondStep");
		}
		else if(Seconds > m_fHoldTime * 1 && runonce)
		{
			audio.loop = true;
			audio.PlayOneShot(clip1);
			Debug.Log ("FirstStep");
			runonce = false;
		}
	}
	public override void NegativeReaction(float Seconds){
		if (Seconds > m_fHoldTime * 3){	
			Debug.Log ("ThirdStep");
		}
		else if(Seconds > m_fHoldTime * 2)
		{
			Debug.Log ("SecondStep");
		}
		else if(Seconds > m_fHoldTime)
		{
			Debug.Log ("FirstStep");
		}
	}
	public override void ResetBehavoir(){
		audio.Stop();
		runonce = true;
		runonce1 = true;
		runonce2 = true;
	}
	public override void call(){
		stats2 = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		Debug.Log(stats2);
	}

}
