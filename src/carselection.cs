/*
 * Draws a car selection screen with immediate-mode GUI on every OnGUI pass: a background, a title
 * strip, back and next buttons along the bottom, and left and right arrows that step through six
 * cars. The six bool flags work as a one-hot selection. Each arrow press sets the neighbouring
 * flag and activates only that car's preview, so the shown model and the flag stay paired.
 * Selection stops at the ends of the range. Next saves the chosen number 1–6 to PlayerPrefs "Car",
 * which CarUsage reads in the game scene, and loads scene 2; back loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class carselection : MonoBehaviour {

	/// <summary>
	/// These are the preview models, one per car. Start only activates one, so the other five have
	/// to start inactive in the scene for the preview to match isone.
	/// </summary>
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject foure;
	public GameObject five;
	public GameObject six;


	public GUISkin carselectionskin;

	/// <summary>
	/// These are the selection flags, with exactly one meant to be true. Start sets isone without
	/// clearing the rest, so the others must be false when the scene loads.
	/// </summary>
	public bool isone = true;
	public bool istwo;
	public bool isthree;
	public bool isfoure;
	public bool isfive;
	public bool issix;

	public Texture carselect;

	public AudioSource click;
	/// <summary>
	/// This field is static, so it keeps its value across scene loads. Start sets it back to true
	/// so the arrows are drawn each time the screen opens.
	/// </summary>
	public static bool thecaristrue = true;
	public Texture bg;

	// Use this for initialization
	void Start () {
		thecaristrue = true;
		isone = true;
		one.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		GUI.skin = carselectionskin;


		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), bg);
		// The title strip is centred at the bottom, running from 30% to 70% of the width, between
		// the two 23%-wide corner buttons.
		GUI.DrawTexture (new Rect (Screen.width * 0.3f, Screen.height * 0.9f, Screen.width * 0.4f, Screen.height * 0.1f), carselect);
		if (GUI.Button (new Rect (Screen.width * 0, Screen.height * 0.9f, Screen.width * 0.23f, Screen.height * 0.12f), "", carselectionskin.customStyles[15])) {
			click.Play ();
			SceneManager.LoadScene (0);
		}
		// The next button sits in the bottom-right corner, from 77% of the width to the right
		// edge.
		if (GUI.Button (new Rect (Screen.width * 0.77f, Screen.height * 0.9f, Screen.width * 0.23f, Screen.height * 0.12f), "", carselectionskin.customStyles[16])) {
			click.Play ();
			// LoadScene takes effect on the next frame, so the PlayerPrefs writes below still
			// finish before scene 2 starts; the levels read "Car".
			Handheld.StartActivityIndicator ();
			SceneManager.LoadScene (2);
			// Each flag has its own if rather than else-if. If several flags were true, each would
			// write in turn and the highest-numbered car would end up saved; with one flag set,
			// exactly one value is written.
			if (isone) {
				PlayerPrefs.SetInt ("Car", 1);
				PlayerPrefs.Save();
			}
			if (istwo) {
				PlayerPrefs.SetInt ("Car", 2);
				PlayerPrefs.Save();
			}
			if (isthree) {
				PlayerPrefs.SetInt ("Car", 3);
				PlayerPrefs.Save();
			}
			if (isfoure) {
				PlayerPrefs.SetInt ("Car", 4);
				PlayerPrefs.Save();
			}
			if (isfive) {
				PlayerPrefs.SetInt ("Car", 5);
				PlayerPrefs.Save();
			}
			if (issix) {
				PlayerPrefs.SetInt("Car",6);
				PlayerPrefs.Save();
			}

		}
		// Each car's block draws its own arrows at fixed spots: right at 75% and left at 15% of
		// the width, both 40% down and 7% by 12% in size.
		if (thecaristrue == true) {
			//SIX CAR
			if (isone == true) {
				// Car one draws only a right arrow, so the selection cannot step below 1.
				if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [1])) {
					click.Play ();
					istwo = true;
					isone = false;
					isthree = false;
					isfoure = false;
					isfive = false;
					issix = false;
					one.SetActive (false);
					two.SetActive (true);
					three.SetActive (false);
					foure.SetActive (false);
					five.SetActive (false);
					six.SetActive (false);

				}
			}//RIGHT


			// The blocks are plain ifs checked in order, so a press above that makes istwo true
			// reaches this block in the same pass. These buttons have their own control IDs and do
			// not take that click as theirs, so one press moves only one step.
			if (istwo == true) {
				if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [1])) {
					click.Play ();
					isone = false;
					istwo = false;
					isthree = true;
					isfoure = false;
					isfive = false;
					issix = false;
					one.SetActive (false);
					two.SetActive (false);
					three.SetActive (true);
					foure.SetActive (false);
					five.SetActive (false);
					six.SetActive (false);

				}//RIGHT
				// Left from car two goes back to car one, restoring the state that Start sets.
				if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [2])) {
					click.Play ();
					isone = true;
					istwo = false;
					isthree = false;
					isfoure = false;
					isfive = false;
					issix = false;
					one.SetActive (true);
					two.SetActive (false);
					three.SetActive (false);
					foure.SetActive (false);
					five.SetActive (false);
					six.SetActive (false);

				}//LEFT
			}
			if (isthree == true) {
				if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [1])) {
					click.Play ();
					istwo = false;
					isone = false;
					isthree = false;
					isfoure =true;
					isfive = false;
					issix = false;
					two.SetActive (false);
					one.SetActive (false);
					three.SetActive (false);
					foure.SetActive (true);
					five.SetActive (false);
					six.SetActive (false);
				}//RIGHT
				if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [2])) {
					click.Play ();
					isone = false;
					istwo=true;
					isthree = false;
					isfoure = false;
					isfive = false;
					issix = false;
					one.SetActive (false);
					two.SetActive (true);
					three.SetActive (false);
					foure.SetActive (false);
					five.SetActive (false);
					six.SetActive (false);
				}//LEFT
			}
			if (isfoure == true) {
				if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [1])) {
					click.Play ();
					istwo = false;
					isone = false;
					isthree = false;
					isfoure = false;
					isfive = true;
					issix = false;
					two.SetActive(false);
					one.SetActive(false);
					three.SetActive(false);
					foure.SetActive(false);
					five.SetActive(true);
					six.SetActive(false);
				}//RIGHT
				if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [2])) {
					click.Play ();
					istwo = false;
					isone = false;
					isthree = true;
					isfoure = false;
					isfive = false;
					issix = false;
					one.SetActive(false);
					two.SetActive(false);
					three.SetActive(true);
					foure.SetActive(false);
					five.SetActive(false);
					six.SetActive(false);
				}//LEFT
			}
			if (isfive == true) {
				if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [1])) {
					click.Play ();
					istwo = false;
					isone = false;
					isthree = false;
					isfoure = false;
					isfive = false;
					issix = true;
					two.SetActive(false);
					one.SetActive(false);
					three.SetActive(false);
					foure.SetActive(false);
					five.SetActive(false);
					six.SetActive(true);
				}//RIGHT
				if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [2])) {
					click.Play ();
					istwo = false;
					isone = false;
					isthree = false;
					isfoure = true;
					isfive = false;
					issix = false;
					one.SetActive(false);
					two.SetActive(false);
					three.SetActive(false);
					foure.SetActive(true);
					five.SetActive(false);
					six.SetActive(false);
				}//LEFT
			}

			// Car six draws only a left arrow, since it is the top of the range.
			if (issix == true) {

				if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.07f, Screen.height * 0.12f), "", carselectionskin.customStyles [2])) {
					click.Play ();
					istwo = false;
					isone = false;
					isthree = false;
					isfoure = false;
					isfive = true;
					issix = false;
					one.SetActive(false);
					two.SetActive(false);
					three.SetActive(false);
					foure.SetActive(false);
					five.SetActive(true);
					six.SetActive(false);
				}//LEFT
			}

			}
		}
}
