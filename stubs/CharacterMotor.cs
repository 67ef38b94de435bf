// Stand-in for the CharacterMotor of Unity's Standard Assets, the player's controller, which Jar and
// Vent call: with no engine there is no movement, so it only keeps the speed factors it is given.
using UnityEngine;

public class CharacterMotor : MonoBehaviour {
	// The player's movement speed on each axis, as a factor of full speed.
	public Vector3 speedFactor = new Vector3(1, 1, 1);

	public void MaxSpeedInDirection(Vector3 factor) {
		speedFactor = factor;
	}
}
