using UnityEngine;

/// <summary>
/// Empty behaviour with no fields; attaching it to an object changes nothing at runtime.
/// </summary>
public class plxonyourlight : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
