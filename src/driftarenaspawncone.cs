using UnityEngine;

public class driftarenaspawncone : MonoBehaviour {

	public GameObject conespawn;
	public static int numberofcones = 0;
	// Use this for initialization
	void Start () {
		
	}
	void spawncone(){
		Vector3 spawnposition = new Vector3 (Random.Range (-140f,-20f),Random.Range(0.6f,1.15f),Random.Range(-50f,10f));
		// The count is shared by all cones, so at most 20 replacements spawn. friftarenPlaerCAR
		// resets it when the round starts.
		if (numberofcones <= 19) {//how many cones in the game
			Instantiate (conespawn, spawnposition, Quaternion.identity);
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "CAR") {
			numberofcones++;
			spawncone ();
			Destroy (gameObject);
		}
	}
}
