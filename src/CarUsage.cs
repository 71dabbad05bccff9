/*
 * Reads the saved "Car" and "Controls" integers from PlayerPrefs when the scene starts. It turns
 * on the matching car and its camera and turns off the other five of each, then picks the mobile
 * control mode. carselection writes the "Car" value and controlls writes the "Controls" value. The
 * control choice calls RCC_MobileButtons.ChangeController and also sets controlls' static flags,
 * so both agree on the mode. A value outside 1–6 or 1–3, including the 0 that GetInt returns for a
 * missing key, matches no branch and leaves every object as the scene authored it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarUsage : MonoBehaviour {

	/// <summary>
	/// These are the car models chosen by the saved "Car" value, one for 1 through six for 6. Every
	/// matching branch calls SetActive on all six, so each of them must be assigned.
	/// </summary>
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject foure;
	public GameObject five;
	public GameObject six;

	/// <summary>
	/// These are the cameras paired with the cars by the same number. They are switched in the same
	/// branch, so only the chosen car's camera stays active.
	/// </summary>
	public GameObject camone;
	public GameObject camtwo;
	public GameObject camthree;
	public GameObject camfour;
	public GameObject camfive;
	public GameObject camsix;


	// Use this for initialization
	void Start () {
		//CAR &  CAMS
		if (PlayerPrefs.GetInt ("Car") == 1) {
			one.SetActive (true);
			two.SetActive (false);
			three.SetActive (false);
			foure.SetActive (false);
			five.SetActive (false);
			six.SetActive (false);

			camone.SetActive (true);
			camtwo.SetActive (false);
			camthree.SetActive (false);
			camfour.SetActive (false);
			camfive.SetActive (false);
			camsix.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Car") == 2) {
			one.SetActive (false);
			two.SetActive (true);
			three.SetActive (false);
			foure.SetActive (false);
			five.SetActive (false);
			six.SetActive (false);

			camone.SetActive (false);
			camtwo.SetActive (true);
			camthree.SetActive (false);
			camfour.SetActive (false);
			camfive.SetActive (false);
			camsix.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Car") == 3) {
			one.SetActive (false);
			two.SetActive (false);
			three.SetActive (true);
			foure.SetActive (false);
			five.SetActive (false);
			six.SetActive (false);

			camone.SetActive (false);
			camtwo.SetActive (false);
			camthree.SetActive (true);
			camfour.SetActive (false);
			camfive.SetActive (false);
			camsix.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Car") == 4) {
			one.SetActive (false);
			two.SetActive (false);
			three.SetActive (false);
			foure.SetActive (true);
			five.SetActive (false);
			six.SetActive (false);

			camone.SetActive (false);
			camtwo.SetActive (false);
			camthree.SetActive (false);
			camfour.SetActive (true);
			camfive.SetActive (false);
			camsix.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Car") == 5) {
			one.SetActive (false);
			two.SetActive (false);
			three.SetActive (false);
			foure.SetActive (false);
			five.SetActive (true);
			six.SetActive (false);

			camone.SetActive (false);
			camtwo.SetActive (false);
			camthree.SetActive (false);
			camfour.SetActive (false);
			camfive.SetActive (true);
			camsix.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Car") == 6) {
			one.SetActive (false);
			two.SetActive (false);
			three.SetActive (false);
			foure.SetActive (false);
			five.SetActive (false);
			six.SetActive (true);

			camone.SetActive (false);
			camtwo.SetActive (false);
			camthree.SetActive (false);
			camfour.SetActive (false);
			camfive.SetActive (false);
			camsix.SetActive (true);
		}
		// Tilt mode. The flags set here are the static ones the controls screen reads, so going
		// back to that screen shows this mode as on.
		if (PlayerPrefs.GetInt ("Controls") == 1) {

			RCC_MobileButtons.ChangeController (1);

			controlls.arrows = false;
			controlls.steering = false;
			controlls.Tilt = true;
		}

		if (PlayerPrefs.GetInt ("Controls") == 2) {
			RCC_MobileButtons.ChangeController (2);

			controlls.steering = true;
			controlls.arrows = false;
			controlls.Tilt = false;
		}
		// Arrow mode is stored as 3 but selects controller index 0, so the stored codes and the
		// ChangeController indices are not the same numbers.
		if (PlayerPrefs.GetInt ("Controls") == 3) {
			RCC_MobileButtons.ChangeController (0);

			controlls.Tilt = false;
			controlls.arrows = true;
			controlls.steering = false;
		}
	}
	
	void OnGUI () {
		

	}

	}
