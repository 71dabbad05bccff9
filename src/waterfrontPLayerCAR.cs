/*
 * Runs a timed level that is won by collecting cones. Update counts startime down, shows it in
 * timer, and sets levelfailed at zero. It sets levelclear once the shared waterfrontspancones
 * count reaches 19. While any of levelclear, levelfailed or levelpause is set, Update mutes audio,
 * hides canvashide and slows time to 0.1. OnGUI draws the matching full-screen screen with its
 * buttons and writes one-shot PlayerPrefs flags and the saved level progress.
 */
using UnityEngine;

public class waterfrontPLayerCAR : MonoBehaviour {
	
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
	/// Gameplay UI that is hidden whenever an overlay screen is up.
	/// </summary>
	public GameObject canvashide;
	
	
	// Use this for initialization
	void Start () {
		// The cone count is static and survives scene loads, so it is zeroed here or a restart
		// would begin with the old total.
		waterfrontspancones.numberofcones = 0;
		// Time scale also persists across loads, so leaving an overlay at 0.1 by reloading needs
		// this reset.
		Time.timeScale = 1;
		pauseclick = true;
		levelfailed = false;
		
		// Arm the one-shot writes for the fail, clear and pause screens.
		overAd = true;
		ClearAd = true;
		pauseAd = true;

		canvashide.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
		
		// The countdown stops while the pause or clear screen shows.
		if (levelpause == false && levelclear == false)
			startime = startime - Time.deltaTime;

		// Integer division of the truncated value: 90.25 gives 90 / 60 = 1 minute, and 90.25 % 60
		// = 30.25 seconds, shown as 1:30.25.
		string minutes = ((int)startime / 60).ToString();
		string seconds = (startime % 60).ToString("f2");
		
		timer.text = minutes + ":" + seconds;        

		// Applied every frame, so it wins over time scale values set inside OnGUI.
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


		// Nothing but Start clears levelfailed, so the failed screen stays up until a scene load.
		if(startime<=0)
		{
			
			levelfailed = true;
			
		}

		// The 19th pickup sets the count to 19 and clears the level here, although that pickup
		// still spawned one more cone.
		if (waterfrontspancones.numberofcones >= 19) 
		{
			
			levelclear = true;
			
		}

		
	}
	
	void OnGUI()
	{
		
		GUI.skin = gameskin;
		
		if (levelclear == true) 
		{
			// ClearAd keeps the clear flag from being rewritten on every OnGUI call.
			if (ClearAd == true) 
			{
				
				PlayerPrefs.SetInt ("clear",1);
				ClearAd = false;
			}

			// Progress climbs by one per OnGUI call until it equals this build index; with
			// leveldone 0 in scene 1 it becomes 1 and then stops. A missing key reads as 0.
			if (PlayerPrefs.GetInt ("leveldone") < Application.loadedLevel) {
				
				PlayerPrefs.SetInt ("leveldone", PlayerPrefs.GetInt ("leveldone") + 1);
				PlayerPrefs.Save ();
			}

			// Clearing pauseclick here hides the pause button later in the same call.
			pauseclick = false;
			Time.timeScale = 0.1f;
			GUI.DrawTexture(new Rect(Screen.width * 0,Screen.height * 0, Screen.width,Screen.height),clear);
			
			// Buttons for the next scene in build order, reloading this scene, and scene 0.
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
			// One-shot guard for the failed flag, following the same pattern as the clear screen.
			if (overAd == true) 
			{
				
				PlayerPrefs.SetInt ("over",1);
				overAd = false;
			}

			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0,Screen.height * 0, Screen.width,Screen.height),failed);
			
			// The failed screen has only reload and scene 0 buttons.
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
			
			// Pressing pause sets levelpause, and the pause block below draws its screen within
			// the same call.
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.05f, Screen.height * 0.08f), "", gameskin.customStyles [17])) {
				
				levelpause = true;
				Time.timeScale = 0.1f;
				pauseclick = false;
			}
		}
		
		if (levelpause == true) 
		{
			// pauseAd is armed again on resume, so every new pause writes the flag once more.
			if (pauseAd == true) 
			{
				
				PlayerPrefs.SetInt ("Intestritial", 1);
				pauseAd = false;
			}

			pauseclick = false;
			GUI.DrawTexture(new Rect(Screen.width * 0,Screen.height * 0, Screen.width,Screen.height),pause);
			
			// Resume clears the pause and shows the pause button again; Update restores audio,
			// canvas and normal speed.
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
	/// Pause button visibility; every overlay clears it, and only resume sets it again.
	/// </summary>
	public bool pauseclick=true;
	/// <summary>
	/// Guards that limit each PlayerPrefs flag to one write per showing of its screen.
	/// </summary>
	public bool overAd = true;
	public bool ClearAd =true;
	public bool pauseAd = true;

}
