/*
 * Shows a controls screen with three toggle buttons for tilt, steering wheel and arrows. Their
 * state lives in public static bools that CarUsage also sets from the saved preference. Turning
 * one mode on clears the other two, and pressing an active button turns it off, leaving none on.
 * On each OnGUI pass, whichever flag is on writes its code 1, 2 or 3 to PlayerPrefs "Controls",
 * and button presses call PlayerPrefs.Save. With every mode off, the last code stays stored. Back
 * loads scene 1 and next loads scene 3.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlls : MonoBehaviour {


	/// <summary>
	/// CarUsage sets these flags from the saved value too, so this screen shows the mode that was
	/// loaded in the game scene.
	/// </summary>
	public static bool Tilt = false;
	public static bool steering;
	public static bool arrows;


	public GUISkin controll_skin;

	public Texture bg;
	public Texture controltexture;

	public AudioSource click;

	// Use this for initialization
	void Start () {
		
	}
	void OnGUI(){
		GUI.skin = controll_skin;
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), bg);
		GUI.DrawTexture (new Rect (Screen.width * 0.3f, Screen.height * 0.9f, Screen.width * 0.4f, Screen.height * 0.1f), controltexture);
		if (GUI.Button (new Rect (Screen.width * 0, Screen.height * 0.9f, Screen.width * 0.23f, Screen.height * 0.12f), "", controll_skin.customStyles[15])) {
			click.Play ();
			SceneManager.LoadScene (1);
		}
		if (GUI.Button (new Rect (Screen.width * 0.77f, Screen.height * 0.9f, Screen.width * 0.23f, Screen.height * 0.12f), "", controll_skin.customStyles[16])) {
			click.Play ();
			Handheld.StartActivityIndicator ();
			SceneManager.LoadScene (3);
		}
		if (Tilt == true) {
			// This runs on every pass while tilt is on, not only when it is pressed. The Save at
			// the press below runs before the next pass records the code of a newly chosen mode.
			PlayerPrefs.SetInt ("Controls", 1);
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.2f), "", controll_skin.customStyles[10])) {
				click.Play ();
				Tilt = false;
				PlayerPrefs.Save ();
			}
		}
		if (Tilt == false) {
			// Turning a mode on clears the other two flags, which keeps at most one of the three
			// on.
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.2f), "", controll_skin.customStyles[9])) {
				click.Play ();
				Tilt = true;
				steering = false;
				arrows = false;
				PlayerPrefs.Save ();

			}
		}
		//BUTTONS CONTROLLS
		if (steering == true) {
			PlayerPrefs.SetInt ("Controls", 2);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.2f), "", controll_skin.customStyles[12])) {
				click.Play ();
				steering = false;
				PlayerPrefs.Save ();
			}//ON
		}
		if (steering == false) {
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.2f), "", controll_skin.customStyles[11])) {
				click.Play ();
				steering = true;
				Tilt = false;
				arrows = false;
				PlayerPrefs.Save ();

			}//OFF
		}
		//ARROW CONTROLLS
		if (arrows == true) {
			PlayerPrefs.SetInt ("Controls", 3);
			if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.2f), "", controll_skin.customStyles[14])) {
				click.Play ();
				arrows = false;
				PlayerPrefs.Save ();
			}
		}
		if (arrows == false) {
			if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.2f), "", controll_skin.customStyles[13])) {
				click.Play ();
				Tilt = false;
				steering = false;
				arrows = true;
				PlayerPrefs.Save ();


			}
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
