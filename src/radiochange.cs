/*
 * Cycles which of four audio GameObjects is active. Start enables sound1 alone. Each press of the
 * OnGUI button advances x and then enables only the object that matches the new value.
 */
using UnityEngine;


public class radiochange : MonoBehaviour {

	public  GameObject sound1;
	public  GameObject sound2;
	public  GameObject sound3;
	public  GameObject sound4;

	/// <summary>
	/// Number of the active sound, 1–4; it reaches 5 for a moment before wrapping back.
	/// </summary>
	public int x =1;

	public GUISkin changsound;

	// Use this for initialization
	void Start () {

		sound1.SetActive (true);
		sound2.SetActive (false);
		sound3.SetActive (false);
		sound4.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		
		GUI.skin = changsound;
		
	
		
		if(GUI.Button(new Rect(Screen.width*0.9f,Screen.height*0.29f,Screen.width*0.05f,Screen.height*0.08f),"",changsound.customStyles[32]))
		{

			// The increment comes first. From x = 4, a press gives 5, which enables sound1 again
			// and resets x to 1, so presses run 2, 3, 4, 1. A result that falls outside 1–5
			// matches no branch and leaves the selection as it was.
			x= x + 1;
			
			if(x == 1)
			{
				
				sound1.SetActive (true);
				sound2.SetActive (false);
				sound3.SetActive (false);
				sound4.SetActive (false);
				
			}
			
			if(x == 2)
			{
				
				sound1.SetActive (false);
				sound2.SetActive (true);
				sound3.SetActive (false);
				sound4.SetActive (false);
				
			}
			
			if(x == 3)
			{
				
				sound1.SetActive (false);
				sound2.SetActive (false);
				sound3.SetActive (true);
				sound4.SetActive (false);
				
			}
			
			if(x == 4)
			{
				
				sound1.SetActive (false);
				sound2.SetActive (false);
				sound3.SetActive (false);
				sound4.SetActive (true);
				
			}
			
			if(x == 5)
			{
				
				sound1.SetActive (true);
				sound2.SetActive (false);
				sound3.SetActive (false);
				sound4.SetActive (false);
				
				x=1;
			}

			
		}
		
	}

}
