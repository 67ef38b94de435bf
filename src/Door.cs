using UnityEngine;

//the same door as the door base but without animation and with timer complications which arent needed
/// <summary>
/// Stand-alone door: it opens only while the mouse is held and swings shut when released or
/// left.
/// </summary>
public class Door : MonoBehaviour {
	PlayerStatus stats;
	bool m_bInRange;
	public int m_nMyNumber;
	float AngleChange;
	public float OpenAngle = 300.0f;
	public float CloseAngle = 500.0f;
	public AudioClip LockedSound;
	public AudioClip clip2;
	public AudioClip clip3;
	bool runonce = true;
	int countdown = 30;
	// Use this for initialization
	void Start () {
		stats = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
		runonce = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bInRange){
			if(Input.GetMouseButton(0)) {
				if(stats.ItemNumber >= m_nMyNumber)
				{
					// AngleChange counts degrees opened; once past 90 the door stops rotating
					// further.
					if (AngleChange <= 90) {
						transform.Rotate(Vector3.back, -OpenAngle * Time.deltaTime);
						AngleChange += OpenAngle * Time.deltaTime;

					}
				}
				else 
				{
					// The locked sound plays at most once per 20 frames, or sooner once the door
					// starts closing.
					if (runonce)
					{
						audio.PlayOneShot(LockedSound);
						runonce = false;
						countdown = 20;
					}
				}
			}else{
				// The close stops when AngleChange falls to 3 or less, so a few degrees can be
				// left over.
				if (AngleChange > 3) {
					transform.Rotate(Vector3.back * CloseAngle * Time.deltaTime);
					AngleChange -= CloseAngle * Time.deltaTime;
					runonce = true;
				}
			}
		}
		else{
			if (AngleChange > 3) {
				AngleChange -= CloseAngle * Time.deltaTime;
				transform.Rotate(Vector3.back * CloseAngle * Time.deltaTime);
				runonce = true;
			}
				
		}
		// Decrements every frame whatever the state, so countdown keeps going negative while idle.
		countdown -- ;
		if (countdown < 1)
		{
			runonce = true;
		}
	}
	
	void OnTriggerEnter()
	{
		Debug.Log ("InRange");
		m_bInRange = true;
	}
	
	void OnTriggerExit()
	{
		m_bInRange = false;
	}
}
