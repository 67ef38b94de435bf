using UnityEngine;

/// <summary>
/// Base for hold-to-interact objects: while the player is in range and holds the left mouse button,
/// a timer grows and the subclass reacts to the seconds held.
/// </summary>
abstract public class BaseObject : MonoBehaviour {

	bool m_bInRange;
	public bool m_bGoodAction;
	bool m_bHasTimerStarted;

	public AudioClip[] m_acSounds;
	
	//hold time refers to how long do the player needs to hold the key to doing the next action
	float ftimer;
	public float m_fHoldTime;
	public int myGoodNum;

	public PlayerStatus stats2;

	public AudioClip clip1;
	public AudioClip clip2;
	public AudioClip clip3;
	// Use this for initialization
	public virtual void call() {
		stats2 = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		Debug.Log(stats2);
	}
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		//if the player is in range and he preesses and holds the left mouse key
		if (m_bInRange) { 
			
			if(Input.GetMouseButton(0))
			{
				//timer is on 
				if(!m_bHasTimerStarted)
					m_bHasTimerStarted = true;

				if(m_bHasTimerStarted)
					ftimer += Time.deltaTime;

				// Items count up as the puzzle advances, so any ItemNumber at or above myGoodNum
				// takes the good path.
				if (stats2.ItemNumber >= myGoodNum)
				{
					PositiveReaction(ftimer);
				}
				else
				{
					NegativeReaction(ftimer);
				}
				
			}
			//if the player releases the mouse allow him to try again
			else
			{
				// Releasing the button zeroes the timer, so every reaction threshold counts from
				// the start again.
				m_bHasTimerStarted = false;
				ftimer = 0.0f;
				
				ResetBehavoir();
			}
		}
	}
	
	/// <summary>
	/// Any trigger collider entering sets the range flag, not only the player.
	/// </summary>
	void OnTriggerEnter()
	{
		Debug.Log ("InRange");
		m_bInRange = true;
	}
	
	void OnTriggerExit()
	{
		m_bInRange = false;
	}

	public virtual void PositiveReaction(float Seconds){}
	public virtual void NegativeReaction(float Seconds){}
	public virtual void ResetBehavoir(){}
}
