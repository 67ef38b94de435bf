/*
 * Fades a full-screen image: sceneMode 0 fades in from black, 1 is idle with the image off, 2
 * fades out then loads SceneToGoTo. Update keeps calling StartScene or EndScene, so one EndScene
 * call finishes a transition.
 */
using UnityEngine;

public class ScreenFade : MonoBehaviour {
	private int sceneMode;
	private int SceneToGoTo;
	
	public float fadeSpeed = 1.5f; 

	public UnityEngine.UI.Image img;
	
	// Use this for initialization
	void Awake () {
		img.enabled = true;
		// Works on its own copy, so colour changes don't touch the shared material.
		img.material = new Material (img.material);
		img.material.color = new Color (0,0,0,1);
		StartScene();
	}
	
	void Update () {
		if (sceneMode == 0) {
			img.enabled = true;
			StartScene();
		}
		else if(sceneMode == 2) {
			img.enabled = true;
			EndScene(SceneToGoTo);
		}
		else
			img.enabled = false;
	}
	
	public bool IsBusy()
	{
		return (sceneMode != 1);
	}
	
	void FadeToClear()
	{
		img.material.color = Color.Lerp(img.material.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	void FadeToBlack()
	{
		img.material.color = Color.Lerp(img.material.color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	void StartScene()
	{
		img.enabled = true;
		FadeToClear();
		// Lerp only approaches its target, so the fades snap at 5% and 95% alpha.
		if(img.material.color.a <= 0.05f)
		{
			img.material.color = Color.clear;
			sceneMode = 1;
		}
	}
	
	public void EndScene(int SceneToLoad)
	{
		SceneToGoTo = SceneToLoad;
		sceneMode = 2;
		img.enabled = true;
		FadeToBlack();
		
		if(img.material.color.a >= 0.95f)
		{
			Application.LoadLevel(SceneToLoad);
		}
	}
}
