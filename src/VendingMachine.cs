/*
 * Vending machine on BaseObject's hold timer. With enough items, holding past five times
 * m_fHoldTime sets ItemNumber to 3 and hides one Chips object; with too few, the animator steps
 * through IntState 1 to 3 and past three times m_fHoldTime the player dies via isDead.
 */
using UnityEngine;

//the vending machine gives you a chip 
public class VendingMachine : BaseObject {

	PlayerStatus stats;
	Animator anim;
	public GameObject animVMachine;
	bool runonce;
	bool cantstop;
	bool runbadonce1 = true;
	bool runbadonce2 = true;
	bool runbadonce3 = true;
	bool chipTakeOnce = true;
	void Start () {
		runonce = true;
		call ();
		stats = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		anim = animVMachine.GetComponent<Animator>();
	}
	
	public override void PositiveReaction(float Seconds){
		if (Seconds > m_fHoldTime * 5){
			if (chipTakeOnce)
			{
				stats.ItemNumber = 3;
				GameObject.FindGameObjectWithTag("Chips").SetActive(false);
				chipTakeOnce = false;
			}

			
			audio.Stop();
			Debug.Log ("ThirdGoodStep");
			
		}
		else if(Seconds > m_fHoldTime * 2)
		{
			Debug.Log ("SecondGoodStep");
		}
		else if(Seconds > m_fHoldTime && runonce)
		{
			audio.PlayOneShot(clip1);
			Debug.Log ("FirstGoodStep");
			runonce = false;
		}
	}
	public override void NegativeReaction(float Seconds){
		if (Seconds > m_fHoldTime * 3){	
			runbadonce1 = false;
			// Once set, cantstop keeps ResetBehavoir from rearming runonce and runbadonce3, so
			// clip1 and clip3 cannot play again after a death.
			cantstop = true;
			Debug.Log ("ThirBadtep");
			anim.SetInteger("IntState",3);
			if(runbadonce3)
			{
				audio.Stop();
				audio.PlayOneShot(clip3);
				runbadonce3 = false;
			}
			stats.isDead = true;
			runbadonce1 = true;

		}
		else if(Seconds > m_fHoldTime * 2)
		{
			runbadonce1 = false;
			Debug.Log ("SecondBadStep");
			anim.SetInteger("IntState",2);
		}
		else if(Seconds > m_fHoldTime * 1 & runbadonce1)
		{
			audio.PlayOneShot(clip2);
			Debug.Log ("FirstBadStep");
			anim.SetInteger("IntState",1);
			runbadonce1 = false;

		}
	}
	public override void ResetBehavoir(){
		anim.SetInteger("IntState",0);
		if(!cantstop)
		{
			runonce = true;
			audio.Stop();
			runbadonce1 = true;
			runbadonce2 = true;
			runbadonce3 = true;
		}
		runbadonce1 = true;

	}
	public override void call(){
		stats2 = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		Debug.Log(stats2);
	}
}
