/*
 * Draws a full-screen menu with six buttons, each of which plays the click sound and loads one of
 * scenes 4 to 9, plus a back button that loads scene 2. All drawing and input happen in OnGUI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class modeselction : MonoBehaviour {

	public GUISkin modeskin;
	public Texture bg;
	public Texture modeselect;
	public AudioSource click;
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnGUI(){
		
		GUI.skin= modeskin;

		GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),bg);

		GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.9f, Screen.width * 0.4f, Screen.height * 0.1f),modeselect);



		// The buttons sit in two rows of three at fixed screen fractions, so the layout scales
		// with resolution. Their looks come from modeskin custom styles 22 to 27, which the skin
		// must contain.
		if (GUI.Button(new Rect(Screen.width * 0.07f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.2f),string.Empty,modeskin.customStyles[22])){
			click.Play();
			// Starts the device's activity indicator so something shows while the next scene
			// loads.
			Handheld.StartActivityIndicator();
			SceneManager.LoadScene(4);
		}
		if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.2f),string.Empty,modeskin.customStyles[23])){
			click.Play();
			Handheld.StartActivityIndicator();
			SceneManager.LoadScene(5);
		}
		if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.26f, Screen.width * 0.3f, Screen.height * 0.2f),string.Empty,modeskin.customStyles[24])){
			click.Play();
			Handheld.StartActivityIndicator();
			SceneManager.LoadScene(6);
		}
		if (GUI.Button(new Rect(Screen.width * 0.07f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.2f),string.Empty,modeskin.customStyles[25])){
			click.Play();
			Handheld.StartActivityIndicator();
			SceneManager.LoadScene(7);
		}
		if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.2f),string.Empty,modeskin.customStyles[26])){
			click.Play();
			Handheld.StartActivityIndicator();
			SceneManager.LoadScene(8);
		}
		if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.2f),string.Empty,modeskin.customStyles[27])){
			click.Play();
			Handheld.StartActivityIndicator();
			SceneManager.LoadScene(9);
		}

		// The back button skips the activity indicator and uses custom style 15.
		if (GUI.Button(new Rect(Screen.width * 0f, Screen.height * 0.9f, Screen.width * 0.23f, Screen.height * 0.12f),string.Empty,modeskin.customStyles[15])){
			click.Play();
			SceneManager.LoadScene(2);
		}

	}
}
