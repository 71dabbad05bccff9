/*
 * Draws the main menu with IMGUI over a full-screen background. The ismenu and isExit flags switch
 * it between the menu panel and an exit dialog. Start applies the saved music and sound settings
 * and sets Banner to 0, and Update writes 0 to it again every frame. The buttons load the first
 * gameplay scene, open external pages, show the exit dialog or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class start_menu : MonoBehaviour 
{
	public Texture bg;
	public GUISkin myskin;

	public GameObject musicobject;

	public Texture mainMenuTexure;
	public Texture levelsTexuter;
	public Texture settingsTexure;
	public Texture exitTexure;
	public Texture lockedTexture;
	
	public bool ismenu;
	private bool isSettings;
	private bool isLevels;
	private bool isExit;
	private bool lockstatus ;
	private bool levelcomplete ;

	public AudioClip mySound;
	public AudioSource mySource;
	public float myVolume = 1.0f;

	void Start () 
	{
		PlayerPrefs.SetInt ("Banner",0);
		Time.timeScale = 1;
		ismenu = true;
		isSettings = false;
		isLevels = false;
		levelcomplete = false;
		lockstatus = false;
		isExit = false;
		// A missing key reads as 0, so music is on by default. Values other than 0 and 1 leave the
		// object as it was set in the scene.
		if(PlayerPrefs.GetInt("music") == 0)
		{
			
			musicobject.SetActive(true);
			PlayerPrefs.Save();
		}
		else if(PlayerPrefs.GetInt("music") == 1)
		{
			
			musicobject.SetActive(false);
			PlayerPrefs.Save();
		}
		// Sound follows the same rule: 0 or a missing key gives full volume, and 1 mutes all
		// audio.
		if(PlayerPrefs.GetInt("sound") == 0)
		{
			
			AudioListener.volume = 1;
			PlayerPrefs.Save();
		}
		else if(PlayerPrefs.GetInt("sound") == 1)
		{
			
			AudioListener.volume = 0;
			PlayerPrefs.Save();
		}

	}

	void Update()
	{

		PlayerPrefs.SetInt ("Banner",0);


	}

	void OnGUI()
	{

		

		GUI.skin = myskin;

		GUI.DrawTexture(new Rect(Screen.width * 0,Screen.height * 0,Screen.width,Screen.height),bg);
		// Only one panel is drawn per call; the exit dialog shows only while ismenu is false.
		if(ismenu)
		{

			// Four buttons, each a quarter of the width, sit across the bottom 15% of the screen;
			// this rightmost one starts the game.
			if(GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.85f,Screen.width*0.255f,Screen.height*0.15f)," ",myskin.customStyles[0]))
			{

				mySource.clip = mySound;
				mySource.PlayOneShot(mySound);
				Handheld.StartActivityIndicator();
				// Build index 1 is the car selection.
				SceneManager.LoadScene(1);
            }



			// Opens an external store page.
			if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0.85f,Screen.width*0.255f,Screen.height*0.15f)," ",myskin.customStyles[3]))
			{

				Application.OpenURL("https://play.google.com/store/apps/developer?id=VelraNex%20Games&hl=en");
			}

			// Opens a share link pointing to this game's store page.
			if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.85f,Screen.width*0.255f,Screen.height*0.15f)," ",myskin.customStyles[4]))
			{

				Application.OpenURL ("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.velranex.dubai.desert.safari.two");
			}

			// Switches to the exit dialog, clearing the other panel flags so that only isExit is
			// set.
			if(GUI.Button(new Rect(Screen.width*0.0f,Screen.height*0.85f,Screen.width*0.255f,Screen.height*0.15f)," ",myskin.customStyles[7]))
			{

				mySource.PlayOneShot(mySound);
				ismenu = false;
				isSettings = false;
				isLevels = false;
				lockstatus = false;
				isExit = true;
			}


		}

		else if(isExit)
		  {
			  
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.2f,Screen.width*0.5f,Screen.height*0.7f),exitTexure);

			// Opens another store page while the dialog stays open.
			if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.54f,Screen.width*0.23f,Screen.height*0.12f)," ",myskin.customStyles[31]))
			{
				
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.velranex.dubai.desert.safari.drift.race");
			}

			// Quits the app; in the editor Application.Quit has no effect, so only the log line
			// appears.
			if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.8f,Screen.width*0.21f,Screen.height*0.1f)," ",myskin.customStyles[5]))
			{

				mySource.PlayOneShot(mySound);
				Application.Quit ();
				Debug.Log("yes button pressed");
			}

			// Returns to the main menu panel.
			if(GUI.Button(new Rect(Screen.width*0.54f,Screen.height*0.8f,Screen.width*0.21f,Screen.height*0.1f)," ",myskin.customStyles[6]))
			{

				mySource.PlayOneShot(mySound);
				isExit = false;
				ismenu = true;

			}

		}
		
	}

	void LockFalse() 
	{

		lockstatus = false;

	}

	void Load()
	{
		// Selects the large Android spinner style before starting the activity indicator.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
