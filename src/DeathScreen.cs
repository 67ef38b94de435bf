/*
 * Drives a full-screen Image from the player's PlayerStatus flags each frame. While isDead is set
 * it fades toward red, then after a frame count fades back to clear, hides, and clears isDead;
 * iswin fades toward black and loads scene 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathScreen : MonoBehaviour {

	public GameObject WhiteScreen;
	PlayerStatus stats;
	Color screenIsActive = Color .red;
	Color screenNotActive = Color .clear;
	Color screenwin = Color.black;
	float dsTransition = 1.1f;
	int countdown = 5;
	bool runonce = true;
	// Use this for initialization
	void Start () {
		stats = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStatus>();
	}
	
	// Update is called once per frame
	void Update () {
		if (stats.isDead){
			WhiteScreen.SetActive(true);
			WhiteScreen.GetComponent<Image>().color = Color.Lerp(WhiteScreen.GetComponent<Image>().color, screenIsActive, Time.deltaTime*dsTransition);
			if(runonce)
			{
				// Counted in frames, not seconds: decremented once per Update, it drops below 1
				// about 300 frames after death and below -65 some 66 frames later.
				countdown=300;
				runonce = false;
			}
		}
		//countdown when the player is dead
		if (countdown < 1 && stats.isDead){
			Debug.Log("Back up time");
			WhiteScreen.GetComponent<Image>().color = Color.Lerp(WhiteScreen.GetComponent<Image>().color, screenNotActive, Time.deltaTime*dsTransition);

				if(countdown < -65)
				{
					WhiteScreen.SetActive(false);
					Debug.Log("This!");
					stats.isDead = false;
					runonce = true;
				}
		}
		if (stats.iswin){
			WhiteScreen.GetComponent<Image>().color = Color.Lerp(WhiteScreen.GetComponent<Image>().color, screenwin, Time.deltaTime*dsTransition);
			Application.LoadLevel(3);
			
		}
		countdown-- ;
	}
}
