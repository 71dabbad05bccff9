/*
 * Runs one timed level. Update counts startime down, prints it to the timer Text, and turns the
 * levelclear, levelfailed and levelpause flags into audio volume, HUD visibility and time scale.
 * It sets levelfailed when the clock reaches zero, and levelclear when the static cone counter in
 * driftarenaspawncone reaches 19. OnGUI reads the same flags to draw full-screen overlays whose
 * buttons load the next scene, reload this one, or load scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class friftarenPlaerCAR : MonoBehaviour {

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
	/// Shows the small pause button. Each overlay sets it false, so the button cannot be pressed
	/// while another screen is up.
	/// </summary>
	public bool  pauseclick = true;



	/// <summary>
	/// One-shot latches, so each overlay writes its PlayerPrefs key only on its first OnGUI pass,
	/// since OnGUI runs several times per frame. Only pauseAd is reset, by the resume button.
	/// </summary>
	public bool overAd = true;
	public bool ClearAd = true;
	public bool pauseAd = true;

	void Start () {
		// The cone counter is static and survives scene loads, so without this reset a reload
		// would start with the old count.
		driftarenaspawncone.numberofcones = 0;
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
		// Worked example: startime 75.5 shows "1:15.50". After the clock runs out it keeps
		// falling, so -0.5 shows "0:-0.50". It stops while the pause or clear screen shows.
		if (!levelpause && !levelclear)
			startime -=Time.deltaTime;
		string minutes = ((int)startime / 60).ToString();
		string seconds = (startime % 60).ToString("f2");
		timer.text = minutes + ":" + seconds;

		// Any overlay mutes audio and hides the HUD canvas. Time is slowed to 0.1 rather than
		// stopped, so Update keeps running.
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

		// Example: when numberofcones reaches 19, levelclear is set and the countdown stops from
		// the next frame.
		if (driftarenaspawncone.numberofcones>=19)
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
			// Progress goes up by at most one per OnGUI pass, and only while the stored value is below
			// the current build index. Replaying earlier levels leaves it unchanged.
			if (PlayerPrefs.GetInt("leveldone")<Application.loadedLevel){
				PlayerPrefs.SetInt("leveldone",PlayerPrefs.GetInt("leveldone")+1);
				PlayerPrefs.Save();
			}
			pauseclick = false;
			Time.timeScale = 0.1f;
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),clear);
			
			// Rects are fractions of the screen, so the layout scales with resolution. The skin
			// needs at least 22 custom styles, as indices 17 to 21 are used.
			if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[18]))
			{
				Application.LoadLevel(Application.loadedLevel+1);
			}
			
			if (GUI.Button(new Rect(Screen.width * 0.46f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[19]))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width * 0.64f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[20]))
			{
				Application.LoadLevel(0);
			}
		}
		
		// Drawn after the clear overlay, so if both flags are set the failed texture covers it.
		if (levelfailed){
			if (overAd)
			{
				PlayerPrefs.SetInt("over",1);
				overAd = false;
			}
			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),failed);
			
			
			if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[19]))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.45f, Screen.width * 0.07f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[20]))
			{
				Application.LoadLevel(0);
			}
		}
		
		// Checked before the pause block, so a press shows the pause overlay in the same pass.
		if (pauseclick)
		{
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.05f, Screen.height * 0.08f),string.Empty,gameskin.customStyles[17]))
			{
				levelpause = true;
				Time.timeScale = 0.1f;
				pauseclick = false;
			}
		}
		
		if (levelpause){
			if (pauseAd)
			{
				PlayerPrefs.SetInt("Intestritial",1);
				pauseAd = false;
			}	
			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width, Screen.height),pause);
			
			if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.12f, Screen.height * 0.14f),string.Empty,gameskin.customStyles[21]))
			{
				pauseclick = true;
				Time.timeScale = 1;
				levelpause = false;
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
