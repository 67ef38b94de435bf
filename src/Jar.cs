/*
 * Coin jar on BaseObject's hold timer: holding past three times m_fHoldTime with enough items
 * plays clip1, hides seventeen coins once, and sets ItemNumber to 1; too few items only log.
 */
using UnityEngine;

// adds coins to the player
public class Jar : BaseObject {
	PlayerStatus stats;
	
	public GameObject Rigid;
	bool takeCoinsOnce = true;
	// Use this for initialization
	void Start () {
		call ();
		stats = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		stats.GetComponent<CharacterMotor>().MaxSpeedInDirection(new Vector3 (0.2f,0.2f,0.2f));
	}
	
	public override void PositiveReaction(float Seconds){
		if (Seconds > m_fHoldTime * 3){	
			Debug.Log ("You Got Coins");
			if(takeCoinsOnce)
			{
				audio.PlayOneShot(clip1);
				// FindGameObjectWithTag returns only active objects, so each pass hides a
				// different coin; this needs at least 17 active Coins objects.
				for (int i = 0; i < 17; i ++)
				{
					GameObject.FindGameObjectWithTag("Coins").SetActive(false);
				}
				takeCoinsOnce = false;
			}
			// Set on every frame the hold continues; with m_fHoldTime 0.5 that starts once the
			// hold passes 1.5 s.
			stats2.ItemNumber = 1;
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
	}
	public override void call(){
		stats2 = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		Debug.Log(stats2);
	}
	
}
