/*
 * Implements a waterfront pickup cone. When a CAR-tagged collider enters its trigger, it raises a
 * static count shared with waterfrontPLayerCAR, spawns one replacement, and destroys itself.
 */
using UnityEngine;

public class waterfrontspancones : MonoBehaviour {
	
	public static int numberofcones = 0;
	public GameObject conespawn;
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	void spawncone()
	{
		
		// Replacements appear at height 0.6, with x from -320 to 400 and z from -420 to -200.
		Vector3 conepos = new Vector3 (Random.Range (-320f, 400f), 0.6f, Random.Range (-420f, -200f));
		
		if(numberofcones <= 19)
		{
			Instantiate (conespawn, conepos, Quaternion.identity);
		}
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		
		if (col.gameObject.tag == "CAR") 
		{
			
			// The count rises before the spawn check, so the 20th pickup spawns nothing.
			numberofcones = numberofcones + 1;		
			
			spawncone();
			
			Destroy(gameObject);
			
			
		}
		
	}
}
