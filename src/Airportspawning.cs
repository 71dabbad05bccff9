/*
 * Each cone entered by an object tagged "CAR" raises the shared numberofcones counter, spawns one
 * replacement while the count is at most 19, then destroys itself.
 */
using UnityEngine;

public class Airportspawning : MonoBehaviour 
{

	public GameObject conespawn;

	public static int numberofcones = 0;

	void Start () {
		
	}

	void spawncone() {
		Vector3 randompos;

		randompos= new Vector3(Random.Range(-85f,-530f), 0.21f, Random.Range(-500, 500));

		if (numberofcones <= 19) {
			Instantiate (conespawn, randompos, Quaternion.identity);
		}
	}

	void OnTriggerEnter(Collider col) {

		if (col.gameObject.tag == "CAR") {
			numberofcones++;

			spawncone ();
			Destroy (gameObject);
		}
	}
}
