/*
 * Any trigger entry starts ScreenFade's fade to black toward scene 2.
 */
using UnityEngine;

public class PlayerFall : MonoBehaviour {
	public ScreenFade SF;
    void OnTriggerEnter()
    {
		SF.EndScene(2);
    }

}
