/*
 * Runs a timed level. Update counts startime down, writes it to timer as minutes:seconds, and sets
 * levelfailed at zero. The flags levelclear, levelfailed and levelpause are the state shared by
 * both callbacks. While any of them is set, Update mutes audio, hides canvashide and slows time to
 * 0.1. OnGUI draws the matching full-screen texture with buttons for the next level, restart and
 * the menu. OnGUI also writes one-shot PlayerPrefs flags and the saved level progress.
 */
using UnityEngine;

public class playercarFree : MonoBehaviour {
	public Texture clear;
	public bool levelclear;
	public Texture failed;
	public bool levelfailed;
	public bool levelpause;
	public Texture pause;
	public GUISkin gameskin;

	/// <summary>
	/// Seconds left on the clock; shown in timer and compared with zero to fail the level.
	/// </summary>
	public float startime;
	public UnityEngine.UI.Text timer;
	/// <summary>
	/// Gameplay UI that is hidden while any clear, fail or pause screen is up.
	/// </summary>
	public GameObject canvashide;
	
	// Use this for initialization
	void Start () {
		// Time scale persists across scene loads, so a restart made from an overlay at 0.1 must
		// set normal speed again.
		Time.timeScale = 1;
		pauseclick = true;
		levelfailed = false;
		
		// Arm the one-shot PlayerPrefs writes for the fail, clear and pause screens.
		overAd = true;
		ClearAd = true;
		pauseAd = true;

		canvashide.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {

		// The countdown stops while the pause or clear screen is shown.
		if (levelpause == false && levelclear == false)
			startime = startime - Time.deltaTime;
		// The cast applies before the division: startime 125.5 gives 125 / 60 = 2 minutes, and
		// 125.5 % 60 = 5.50 seconds, shown as 2:5.50.
		string minutes = ((int)startime / 60).ToString();
		string seconds = (startime % 60).ToString("f2");
		
		timer.text = minutes + ":" + seconds;        

		// This runs every frame, so it also overrides any time scale that OnGUI sets.
		if(levelclear==true || levelfailed==true || levelpause==true)
		{
			AudioListener.volume = 0;
			canvashide.SetActive (false);
			Time.timeScale = 0.1f;
		}
		else
		{
			
			AudioListener.volume = 1;
			canvashide.SetActive (true);
			Time.timeScale = 1;
			
		}

		// Once set, levelfailed stays true until the scene reloads, since only Start clears it
		// here.
		if(startime<=0)
		{
			
			levelfailed = true;
			
		}
		
	}
	
	void OnGUI()
	{
		
		GUI.skin = gameskin;
		
		if (levelclear == true) 
		{

			// ClearAd makes the clear flag be written once per level instead of on every OnGUI
			// call.
			if (ClearAd == true) 
			{
				
				PlayerPrefs.SetInt ("clear",1);
				ClearAd = false;
			}

			// Progress rises by one per OnGUI call until it equals this scene's build index. With
			// leveldone 2 in scene 4, it becomes 3 and then 4 on a later call. A missing key reads
			// as 0.
			if (PlayerPrefs.GetInt ("leveldone") < Application.loadedLevel) {
				
				PlayerPrefs.SetInt ("leveldone", PlayerPrefs.GetInt ("leveldone") + 1);
				PlayerPrefs.Save ();
			}

			// Hides the pause button that is drawn further down in this same call.
			pauseclick = false;
			Time.timeScale = 0.1f;
			GUI.DrawTexture(new Rect(Screen.width * 0,Screen.height * 0, Screen.width,Screen.height),clear);
			
			// Three buttons across the middle of the screen load the next scene in build order,
			// reload this scene, and load scene 0.
			if(GUI.Button(new Rect(Screen.width*0.28f,Screen.height*0.45f,Screen.width*0.1f,Screen.height*0.14f),"",gameskin.customStyles[18]))
			{
				
				Application.LoadLevel(Application.loadedLevel+1);
				
			}
			
			if(GUI.Button(new Rect(Screen.width*0.46f,Screen.height*0.45f,Screen.width*0.12f,Screen.height*0.14f),"",gameskin.customStyles[19]))
			{
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if(GUI.Button(new Rect(Screen.width*0.64f,Screen.height*0.45f,Screen.width*0.07f,Screen.height*0.14f),"",gameskin.customStyles[20]))
			{
				
				Application.LoadLevel(0);
				
			}
		}
		
		if (levelfailed == true) 
		{

			// Same one-shot guard as the clear screen, here for the failed flag.
			if (overAd == true) 
			{
				
				PlayerPrefs.SetInt ("over",1);
				overAd = false;
			}

			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0,Screen.height * 0, Screen.width,Screen.height),failed);
			
			// The failed screen offers only reload and scene 0, so its two buttons are spaced
			// apart.
			if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.45f,Screen.width*0.12f,Screen.height*0.14f),"",gameskin.customStyles[19]))
			{
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.45f,Screen.width*0.07f,Screen.height*0.14f),"",gameskin.customStyles[20]))
			{
				
				Application.LoadLevel(0);
				
			}
			
		}
		
		
		//pause code is below
		
		if (pauseclick == true) 
		{
			// Drawn only while pauseclick is true, and every overlay block above clears it on each
			// call.
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.05f, Screen.height * 0.08f), "", gameskin.customStyles [17])) {
				
				levelpause = true;
				Time.timeScale = 0.1f;
				pauseclick = false;
			}
		}
		
		if (levelpause == true) 
		{

			// pauseAd is armed again on resume, so each new pause writes the flag again.
			if (pauseAd == true) 
			{
				
				PlayerPrefs.SetInt ("Intestritial", 1);
				pauseAd = false;
			}

			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0,Screen.height * 0, Screen.width,Screen.height),pause);
			
			// Resume clears the pause and brings back the pause button; Update then restores
			// audio, canvas and full speed.
			if(GUI.Button(new Rect(Screen.width*0.28f,Screen.height*0.45f,Screen.width*0.12f,Screen.height*0.14f),"",gameskin.customStyles[21]))
			{
				pauseclick = true;
				Time.timeScale = 1;
				levelpause = false;
				pauseAd = true;
			}
			
			if(GUI.Button(new Rect(Screen.width*0.46f,Screen.height*0.45f,Screen.width*0.12f,Screen.height*0.14f),"",gameskin.customStyles[19]))
			{
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if(GUI.Button(new Rect(Screen.width*0.64f,Screen.height*0.45f,Screen.width*0.07f,Screen.height*0.14f),"",gameskin.customStyles[20]))
			{
				
				Application.LoadLevel(0);
				
			}
		}
		
	}

	/// <summary>
	/// Controls whether the pause button is visible; every overlay clears it, and only resume sets
	/// it again.
	/// </summary>
	public bool pauseclick=true;
	/// <summary>
	/// One-shot guards for the PlayerPrefs flags written by the fail, clear and pause screens.
	/// </summary>
	public bool overAd = true;
	public bool ClearAd =true;
	public bool pauseAd = true;


}
