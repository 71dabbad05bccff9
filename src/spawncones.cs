/*
 * Implements a pickup cone. When a collider tagged CAR enters its trigger, it raises a shared
 * count, spawns one replacement at a random spot, and destroys itself.
 */
using UnityEngine;

public class spawncones : MonoBehaviour {

	/// <summary>
	/// Static, so all cones share it and it keeps its value across scene loads.
	/// </summary>
	public static int numberofcones = 0;
	public GameObject conespawn;

	// Use this for initialization
	void Start () {
	
	}


	void spawncone()
	{

		// Z uses the int overload of Random.Range, so it is a whole number from -117 to 116.
		Vector3 conepos = new Vector3 (Random.Range (-150f, 150f), 10.16f, Random.Range (-117, 117));

		if(numberofcones <= 19)
		{
		Instantiate (conespawn, conepos, Quaternion.identity);
		}

	}

	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "CAR") 
		{
			
			// Counted before spawning, so pickups 1–19 each spawn a new cone and the 20th spawns
			// none.
			numberofcones = numberofcones + 1;		
			
			spawncone();
			
			Destroy(gameObject);
			
			
		}

	}
}
