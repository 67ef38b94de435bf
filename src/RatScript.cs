/*
 * Rat on BaseObject's hold timer. With enough items a long hold trades the keys for chip1 and sets
 * ItemNumber to 4; with too few it escalates through sounds and animator states to setting isDead,
 * which DeathScreen handles. Releasing rearms everything via ResetBehavoir.
 */
using UnityEngine;

//The rat needs keys to be fed so he asks the player for some christmas keychains
public class RatScript : BaseObject {
	PlayerStatus stats;
	public Animator animR;
	public GameObject animRat;
	public GameObject chip1;
	bool runonce = true;
	bool runonce1 = true;
	bool runonce2 = true;
	bool takeKeysonce = true;
	// Use this for initialization
	void Start () {
		animR.SetInteger("IntState",1);
		call ();
		stats = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		// Start sets IntState on the inspector-assigned animR first; from here on animR is
		// animRat's Animator.
		animR = animRat.GetComponent<Animator>();
	}
	
	public override void PositiveReaction(float Seconds){
		//gets fed keys
		if (Seconds > m_fHoldTime * 2){	
			stats.ItemNumber = 4;
			if(takeKeysonce)
			{
				GameObject.FindGameObjectWithTag("Keys").SetActive(false);
				chip1.SetActive(true);
				takeKeysonce = false;
			}
			Debug.Log ("ThirdGoodStep");
			
		}
		else if(Seconds > m_fHoldTime * 1)
		{
			Debug.Log ("SecondGoodStep");
		}
		else if(Seconds > m_fHoldTime)
		{
			Debug.Log ("FirstGoodStep");
		}
	}
	public override void NegativeReaction(float Seconds){
		// With m_fHoldTime 1: past 1 s clip2 plays and IntState 3 is set, past 2 s clip2 plays
		// once more, past 4 s clip1 plays, IntState becomes 4 and the player dies.
		if (Seconds > m_fHoldTime * 4){
			if(runonce1)
			{
				audio.PlayOneShot(clip1);
				runonce1 = false;
			}

			Debug.Log ("ThirBadStep");
			animR.SetInteger("IntState",4);
			stats.isDead = true;
		}
		else if(Seconds > m_fHoldTime * 2)
		{
			if(runonce2)
			{
				audio.PlayOneShot(clip2);
				runonce2 = false;
			}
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
		animR.SetInteger("IntState",1);
		runonce = true;
		runonce1 = true;
		runonce2 = true;
	}
	public override void call(){
		stats2 = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		Debug.Log(stats2);
	}
}
