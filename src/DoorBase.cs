/*
 * Door on BaseObject's hold timer: holding the mouse in range with enough items swings it open and
 * sets iswin, which DeathScreen turns into loading scene 3; too few items play clip1 and set the
 * rat's IntState to 4.
 */
using UnityEngine;

public class DoorBase : BaseObject {
	PlayerStatus stats;
	public Animator animR;
	public GameObject animRat;
	public GameObject chip1;
	bool runonce = true;
	bool runonce1 = true;
	bool runonce2 = true;
	bool takeKeysonce = true;
	/// <summary>
	/// Only grows here, so once past 90 degrees the door keeps its opened rotation.
	/// </summary>
	float AngleChange=0;
	public float OpenAngle = 300.0f;
	public float CloseAngle = 500.0f;
	public AudioClip clip4;
	public ScreenFade SF;
	// Use this for initialization
	
	
	void Start () {
		call ();
		stats = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
	}
	
	public override void PositiveReaction(float Seconds){
		if (AngleChange <= 90) {
			runonce2 = true;
			transform.Rotate(Vector3.back, -OpenAngle * Time.deltaTime);
			AngleChange += OpenAngle * Time.deltaTime;
			if (runonce)
			{
				audio.PlayOneShot(clip4);
				runonce = false;
			stats.iswin = true;
			}
			
		}
	}
	public override void NegativeReaction(float Seconds){
		// runonce is shared with PositiveReaction and rearmed only on release; runonce1 limits
		// clip1 to once per hold.
		if (Seconds > m_fHoldTime * 1 && runonce){
			Debug.Log ("ThirBadStep");
			if(runonce1)
			{
				runonce2 = true;
				audio.PlayOneShot(clip1);
				runonce1 = false;
			}
			animR.SetInteger("IntState",4);
		}
		else if(Seconds > m_fHoldTime * 2)
		{
			Debug.Log ("SecondBadStep");
		}
		else if(Seconds > m_fHoldTime * 1 && runonce )
		{
			runonce = false;
			audio.PlayOneShot(clip2);
			animR.SetInteger("IntState",3);
			Debug.Log ("FirstBadStep");
		}
	}
	public override void ResetBehavoir(){
		runonce =true;
		runonce1 = true;

	}
	public override void call(){
		stats2 = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		Debug.Log(stats2);
	}
}
