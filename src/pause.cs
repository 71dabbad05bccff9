/*
 * Gives a level its own pause menu. OnGUI shows a small pause button that sets pausebtn and slows
 * time to 0.1, and Update turns that flag into muted audio and a hidden HUD canvas. The overlay's
 * buttons resume, reload the current scene, or load scene 0.
 */
using UnityEngine;

public class pause : MonoBehaviour {

	public Texture pausetexture;
	public bool pausebtn;
	public GameObject hidecanvas;
	public GUISkin mskin;

	/// <summary>
	/// click shows the pause button, and pauseAd lets each pause write the level_ads PlayerPrefs
	/// key once. The resume button resets both.
	/// </summary>
	public bool click = true;
	public bool pauseAd = true;

	// Use this for initialization
	void Start () {
		pausebtn = false;
		hidecanvas.SetActive(true);
		click = true;
		pauseAd = true;

	}
	
	// Update is called once per frame
	void Update () {
		// The pause button slows time to 0.1. The unpaused branch forces it back to 1 every frame,
		// so anything else that slows time gets overridden.
		if (pausebtn) {
			hidecanvas.SetActive(false);
		    AudioListener.volume = 0;

		}  else{
			Time.timeScale = 1;
			hidecanvas.SetActive(true);
			AudioListener.volume = 1;

		}
				
	}


	void OnGUI(){
		if (click)
		{
			
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.05f, Screen.height * 0.08f),string.Empty,mskin.customStyles[15])){
				pausebtn = true;
				Time.timeScale = 0.1f;
				click = false;
			}
		}

		if (pausebtn){
			if (pauseAd)
			{
				PlayerPrefs.SetInt("level_ads",1);
				pauseAd = false;
			}
			// Covers the middle 80% of the screen height rather than the full screen.
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.1f, Screen.width *1f, Screen.height *0.8f),pausetexture);

			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.22f, Screen.width *0.2f, Screen.height * 0.1f),string.Empty,mskin.customStyles[16])){
				pausebtn = false;
				Time.timeScale = 1;
				pauseAd =true;
				click = true;

			}
			
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.42f, Screen.width * 0.2f, Screen.height * 0.1f),string.Empty,mskin.customStyles[17])){
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.62f, Screen.width * 0.2f, Screen.height * 0.1f),string.Empty,mskin.customStyles[18])){
				Application.LoadLevel(0);
			}
			
		}

	}
}
