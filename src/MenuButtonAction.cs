/*
 * Menu buttons pass an index to OnButtonPush, which asks the assigned ScreenFade to end the scene
 * with a matching number.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuButtonAction : MonoBehaviour {

    public ScreenFade SF;
    int Action = -1;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnButtonPush(int buttonNum) {
        // Indexes 0, 1 and 2 map to 1, 4 and 3; any other index does nothing.
        switch (buttonNum) {
            case 0:
                SF.EndScene(1);
                break;
            case 1:
                SF.EndScene(4);
                break;
            case 2:
                SF.EndScene(3);
                break;
        }
    }
}
