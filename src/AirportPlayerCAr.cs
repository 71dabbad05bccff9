/*
 * Runs a timed level. Update counts startime down each frame and shows it as minutes:seconds. The
 * level fails when time runs out and clears once the static cone counter in Airportspawning
 * reaches 19. While the level is cleared, failed or paused, Update mutes audio, hides canvashide
 * and slows time to 0.1, and restores all three otherwise. OnGUI draws the matching full-screen
 * overlay with buttons to go on, restart or load scene 0. It writes the PlayerPrefs flags "clear",
 * "over" and "Intestritial" behind the ClearAd, overAd and pauseAd latches, so each write happens
 * once until its latch is reset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class AirportPlayerCAr : MonoBehaviour 
{

	public Texture clear;

	public bool levelclear;

	public Texture failed;

	public bool levelfailed;

	public bool levelpause;

	public Texture pause;

	public GUISkin gameskin;

	public float startime;
	public Text timer;

	public GameObject canvashide;

	public bool pauseclick = true;

	public bool overAd = true;    
	public bool ClearAd = true;
	public bool pauseAd = true;


	void Start () {

		// The counter is static, so it survives a scene reload; without zeroing it a restarted
		// level would satisfy the clear check in Update at once.
		Airportspawning.numberofcones = 0;

		// Time.timeScale outlives LoadLevel, and the overlays leave it at 0.1, so a level loaded
		// from an overlay would otherwise start slowed.
		Time.timeScale = 1;

		pauseclick = true;

		levelfailed = false;

		overAd = true;    
		ClearAd = true;
		pauseAd = true; 
		canvashide.SetActive(true);
	}

	void Update () {

		// The clock stops while the pause or cleared screen shows; after a fail it keeps falling.
		if (!levelpause && !levelclear)
			startime -= Time.deltaTime;
		// The cast applies before the division, e.g. startime 75.5 gives minutes "1" (75 / 60) and
		// seconds "15.50".
		string minutes = ((int)startime / 60).ToString ();
		string seconds = (startime % 60).ToString ("f2");

		timer.text = minutes + ":" + seconds;
		// This runs every frame, so it overrides the timeScale values OnGUI sets, and the resume
		// button's return to 1 is also repeated here.
		if (levelclear || levelfailed || levelpause) {

			AudioListener.volume = 0F;

			canvashide.SetActive (false);

			Time.timeScale = 0.1f;

		} else {

			AudioListener.volume = 1F;

			canvashide.SetActive (true);

			Time.timeScale = 1;

		}
		if (startime <= 0) {

			levelfailed = true;

		}
		// Airportspawning raises this shared counter by one each time an object tagged "CAR"
		// enters a cone.
		if (Airportspawning.numberofcones >= 19) {

			levelclear = true;

		}
	}

	void OnGUI () {
		GUI.skin = gameskin;

		if (levelclear) {

			if (ClearAd) {

				// ClearAd is reset only in Start, so a later clear in the same scene load writes
				// nothing.
				PlayerPrefs.SetInt ("clear", 1);
				ClearAd = false;

			}

			// OnGUI runs several times per frame, and each call adds one while leveldone is below
			// the build index, e.g. leveldone 2 on level 4 climbs to 4 and then stops.
			if (PlayerPrefs.GetInt ("leveldone") < Application.loadedLevel) {
				PlayerPrefs.SetInt ("leveldone", PlayerPrefs.GetInt ("leveldone")+1);
				PlayerPrefs.Save ();
			}

			pauseclick = false;

			Time.timeScale = 0.1f;

			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), clear);

			// Skin custom style 18 draws next level, 19 reload, 20 scene 0, 21 resume and 17
			// pause; all buttons have empty text.
			if (GUI.Button (new Rect (Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [18])) {

				Application.LoadLevel (Application.loadedLevel + 1);

			}

			if (GUI.Button (new Rect (Screen.width * 0.46f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [19])) {

				Application.LoadLevel (Application.loadedLevel);

			}

			if (GUI.Button (new Rect (Screen.width * 0.64f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [20])) {

				Application.LoadLevel (0);

			}

		}

		if (levelfailed) {
			if (overAd) {
				PlayerPrefs.SetInt ("over", 1);
				overAd = false;
			}

			pauseclick = false;

			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), failed);

			if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [19])) {

				Application.LoadLevel (Application.loadedLevel);

			}

			if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [20])) {

				Application.LoadLevel (0);

			}

		}

		// Every overlay clears pauseclick, which hides the pause button until resume sets it
		// again.
		if (pauseclick) {

			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.40f, Screen.width * 0.05f, Screen.height * 0.08f), string.Empty, gameskin.customStyles [17])) {

				levelpause = true;

				Time.timeScale = 0.1f;

				pauseclick = false;

			}

		}

		if (levelpause) {

			if (pauseAd) {

				// Resume resets pauseAd, so each new pause writes this flag again.
				PlayerPrefs.SetInt ("Intestritial", 1);
				pauseAd = false;

			}

			pauseclick = false;

			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height), pause);

			if (GUI.Button (new Rect (Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [21])) {

				pauseclick = true;

				Time.timeScale = 1f;

				levelpause = false;
				pauseAd = true;

			}
				 

			if (GUI.Button (new Rect (Screen.width * 0.46f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [19])) {

				Application.LoadLevel (Application.loadedLevel);

			}

			if (GUI.Button (new Rect (Screen.width * 0.64f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f), string.Empty, gameskin.customStyles [20])) {

				Application.LoadLevel (0);

			}

		}

	}
}
