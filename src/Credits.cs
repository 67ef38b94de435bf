using UnityEngine;

public class Credits : MonoBehaviour {

	public GameObject CreditImg;
	public float SpeedMod;
	public float repeatPos;
	public float StartPos;
	private float Pos;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Once the image passes repeatPos it jumps back 90 local units, so the credits loop
		// instead of scrolling away.
		if(CreditImg.transform.localPosition.y >= repeatPos){
			CreditImg.transform.Translate(0,-90,0,Space.Self);	
		}

		// SpeedMod is applied per frame, not per second, so the scroll speed follows the frame
		// rate.
		CreditImg.transform.Translate(0,SpeedMod,0);
	}
}
