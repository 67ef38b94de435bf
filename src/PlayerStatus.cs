using UnityEngine;

public class PlayerStatus : MonoBehaviour { 

	/// <summary>
	/// Puzzle progress: Jar sets 1, VendingMachine 3, RatScript 4.
	/// </summary>
	public int ItemNumber ;
	public bool isDead;
	/// <summary>
	/// DeathScreen watches both flags every frame.
	/// </summary>
	public bool iswin;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
