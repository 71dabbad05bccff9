/*
 * Controls the timer and end states of a level whose goal count lives in the static
 * spawncones.numberofcones. Update counts down startime, writes it to the timer Text, and raises
 * levelfailed at zero or levelclear at 19 cones. It maps any raised flag to muted audio, a hidden
 * HUD and a 0.1 time scale. OnGUI draws the matching overlay from those flags, each writing a
 * PlayerPrefs key once through its latch, and its buttons move on, retry, resume or return to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class playercar : MonoBehaviour {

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


	/// <summary>
	/// While true, the pause button is drawn. The clear, failed and pause overlays clear it on each
	/// pass, and within OnGUI only resume sets it back.
	/// </summary>
	public bool  pauseclick = true;


	public bool overAd = true;
	public bool ClearAd = true;
	public bool pauseAd = true;

	void Start () {
		// Reset because the static count outlives the previous scene; otherwise a retry could
		// clear at once.
		spawncones.numberofcones = 0;
		Time.timeScale=1;
		pauseclick = true;
		levelfailed = false;
		overAd = true;
		ClearAd = true;
		pauseAd = true;
		canvashide.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		// Worked example: startime 125 shows "2:5.00". Seconds are not zero-padded, and the
		// display turns negative after time runs out. It stops while the pause or clear screen shows.
		if (!levelpause && !levelclear)
			startime -=Time.deltaTime;
		string minutes = ((int)startime / 60).ToString();
		string seconds = (startime % 60).ToString("f2");
		timer.text = minutes + ":" + seconds;

		// Time is slowed to 0.1, not frozen, while an overlay shows.
		// This branch also undoes any timeScale set in OnGUI on the next frame.
		if (levelclear || levelfailed || levelpause) {
			AudioListener.volume = 0;
			canvashide.SetActive (false);
			Time.timeScale = 0.1f;
			
		} else {
			AudioListener.volume=1;
			canvashide.SetActive (true);
			Time.timeScale = 1f;
			
		}
		if (startime<=0f)
		{
			levelfailed=true;
		}

		if (spawncones.numberofcones>=19)
		{
			levelclear=true;
		}
	
	}
	
	void OnGUI(){
		GUI.skin = gameskin;


		if (levelclear){
			if (ClearAd)
			{
				PlayerPrefs.SetInt("clear",1);
				ClearAd = false;
			}
			// OnGUI runs several times per frame, so leveldone climbs by one per pass until it
			// equals the build index. Example: a stored 2 in build index 4 becomes 3, then 4, then
			// stays.
			if (PlayerPrefs.GetInt("leveldone")<Application.loadedLevel){
			PlayerPrefs.SetInt("leveldone",PlayerPrefs.GetInt("leveldone")+1);
			PlayerPrefs.Save();
			}
			pauseclick = false;
			// Update applies the same 0.1 scale each frame while levelclear holds.
			Time.timeScale = 0.1f;
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),clear);
			
			if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[18])){
				
				Application.LoadLevel(Application.loadedLevel+1);
			}
			
			if (GUI.Button(new Rect(Screen.width * 0.46f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[19])){
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width * 0.64f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[20])){
				Application.LoadLevel(0);
			}
		}
		
		// Drawn after the clear screen, so if the clock ran out too, the failed texture lies on
		// top.
		if (levelfailed){
			if (overAd)
			{
				PlayerPrefs.SetInt("over",1);
				overAd = false;
			}
			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),failed);
			
			
			if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[19])){
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[20])){
				Application.LoadLevel(0);
			}
		}
		
		if (pauseclick){
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.05f, Screen.height * 0.08f),string.Empty,gameskin.customStyles[17])){
				levelpause = true;
				Time.timeScale = 0.1f;
				pauseclick = false;
			}
		}
		
		// The pause overlay draws after the pause button, so pressing the button opens the overlay
		// in the same OnGUI pass.
		if (levelpause){
			//ad
			if (pauseAd)
			{
				PlayerPrefs.SetInt("Intestritial",1);
				pauseAd = false;
			}	


			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),pause);
			
			// Resume restores pauseclick and pauseAd, so the player can pause again and the key is
			// written on the next pause.
			if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[21])){
				pauseclick = true;
				levelpause = false;
				Time.timeScale = 1;

				pauseAd = true;
			}
			
			if (GUI.Button(new Rect(Screen.width * 0.46f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[19])){
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width * 0.64f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[20])){
				Application.LoadLevel(0);
			}
		}
		
		
		
	}
}
