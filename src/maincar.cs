/*
 * Guides the car along a chain of checkpoint objects. Start shows only the first one. Each time
 * the car enters a trigger tagged with a point name, OnTriggerEnter hides the checkpoint before it
 * and shows the next. The active object in points therefore marks the next target, and progress is
 * kept only in which objects are active.
 */
using UnityEngine;

public class maincar : MonoBehaviour {

	/// <summary>
	/// Ordered checkpoints assigned in the Inspector. Start touches indices 0 to 29 and the point30
	/// branch reads index 30, so that branch needs at least 31 entries.
	/// </summary>
	public  GameObject[] points;
	public bool drif;

	// Use this for initialization
	void Start () {
		// Only the first checkpoint starts visible, whatever active state the objects were saved
		// with in the scene.
		points[0].SetActive(true);
		points[1].SetActive(false);
		points[2].SetActive(false);
		points[3].SetActive(false);
		points[4].SetActive(false);
		points[5].SetActive(false);
		points[6].SetActive(false);
		points[7].SetActive(false);
		points[8].SetActive(false);
		points[9].SetActive(false);
		points[10].SetActive(false);
		points[11].SetActive(false);
		points[12].SetActive(false);
		points[13].SetActive(false);
		points[14].SetActive(false);
		points[15].SetActive(false);
		points[16].SetActive(false);
		points[17].SetActive(false);
		points[18].SetActive(false);
		points[19].SetActive(false);
		points[20].SetActive(false);
		points[21].SetActive(false);
		points[22].SetActive(false);
		points[23].SetActive(false);
		points[24].SetActive(false);
		points[25].SetActive(false);
		points[26].SetActive(false);
		points[27].SetActive(false);
		points[28].SetActive(false);
		points[29].SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	

	
	/// <summary>
	/// Unity calls this when this object's collider enters a trigger. Tag pointN hides points[N-1]
	/// and shows points[N]: for example, entering a trigger tagged point3 hides points[2] and shows
	/// points[3].
	/// </summary>
	void OnTriggerEnter(Collider check)
	{
		// Tags are compared as exact strings. A collider with no matching tag falls through every
		// branch with no effect. Nothing checks that the tagged point is the active one, and each
		// branch touches only its own two entries.
		if (check.gameObject.tag == "point1") {
			points[0].SetActive(false);
			points[1].SetActive(true);
		} else if (check.gameObject.tag == "point2") {
			points[1].SetActive(false);
			points[2].SetActive(true);
		} else if (check.gameObject.tag == "point3") {
			points[2].SetActive(false);
			points[3].SetActive(true);
		} else if (check.gameObject.tag == "point4") {
			points[3].SetActive(false);
			points[4].SetActive(true);
		} else if (check.gameObject.tag == "point5") {
			points[4].SetActive(false);
			points[5].SetActive(true);
		} else if (check.gameObject.tag == "point6") {
			points[5].SetActive(false);
			points[6].SetActive(true);
		} else if (check.gameObject.tag == "point7") {
			points[6].SetActive(false);
			points[7].SetActive(true);
		} else if (check.gameObject.tag == "point8") {
			points[7].SetActive(false);
			points[8].SetActive(true);
		} else if (check.gameObject.tag == "point9") {
			points[8].SetActive(false);
			points[9].SetActive(true);
		} else if (check.gameObject.tag == "point10") {
			points[9].SetActive(false);
			points[10].SetActive(true);
		} else if (check.gameObject.tag == "point11") {
			points[10].SetActive(false);
			points[11].SetActive(true);
		} else if (check.gameObject.tag == "point12") {
			points[11].SetActive(false);
			points[12].SetActive(true);
		} else if (check.gameObject.tag == "point13") {
			points[12].SetActive(false);
			points[13].SetActive(true);
		} else if (check.gameObject.tag == "point14") {
			points[13].SetActive(false);
			points[14].SetActive(true);
		} else if (check.gameObject.tag == "point15") {
			points[14].SetActive(false);
			points[15].SetActive(true);
		} else if (check.gameObject.tag == "point16") {
			points[15].SetActive(false);
			points[16].SetActive(true);
		} else if (check.gameObject.tag == "point17") {
			points[16].SetActive(false);
			points[17].SetActive(true);
		} else if (check.gameObject.tag == "point18") {
			points[17].SetActive(false);
			points[18].SetActive(true);
		} else if (check.gameObject.tag == "point19") {
			points[18].SetActive(false);
			points[19].SetActive(true);
		} else if (check.gameObject.tag == "point20") {
			points[19].SetActive(false);
			points[20].SetActive(true);
		} else if (check.gameObject.tag == "point21") {
			points[20].SetActive(false);
			points[21].SetActive(true);
		} else if (check.gameObject.tag == "point22") {
			points[21].SetActive(false);
			points[22].SetActive(true);
		} else if (check.gameObject.tag == "point23") {
			points[22].SetActive(false);
			points[23].SetActive(true);
		} else if (check.gameObject.tag == "point24") {
			points[23].SetActive(false);
			points[24].SetActive(true);
		} else if (check.gameObject.tag == "point25") {
			points[24].SetActive(false);
			points[25].SetActive(true);
		} else if (check.gameObject.tag == "point26") {
			points[25].SetActive(false);
			points[26].SetActive(true);
		} else if (check.gameObject.tag == "point27") {
			points[26].SetActive(false);
			points[27].SetActive(true);
		} else if (check.gameObject.tag == "point28") {
			points[27].SetActive(false);
			points[28].SetActive(true);
		} else if (check.gameObject.tag == "point29") {
			points[28].SetActive(false);
			points[29].SetActive(true);
		} else if (check.gameObject.tag == "point30") {
			// The last branch shows points[30] and hides nothing after it, so the chain ends with
			// that object left active.
			points[29].SetActive(false);
			points[30].SetActive(true);
		}

	}


}
