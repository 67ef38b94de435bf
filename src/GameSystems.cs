/*
 * Plain class with two empty private methods and no state.
 */
using UnityEngine;

public class GameSystems  {


	void ShowDeathScreen()
	{

	}

	void OnDeath () 
	{
		
	}
}
