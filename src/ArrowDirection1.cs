/*
 * Turns this object toward one of sixteen assigned targets, chosen by the PlayerPrefs integer
 * "Counter". Start sets that integer to 0. Each frame the object slerps partway toward the look
 * rotation of the chosen target, then pins its local X angle to 10 degrees. Nothing in this class
 * changes Counter after Start. Values outside 0–15 match no case, so only the tilt is applied.
 */
using UnityEngine;

public class ArrowDirection1 : MonoBehaviour {

	/// <summary>
	/// target serves Counter 0 and targetN serves Counter N-1; each is read through .position with
	/// no null check, so it needs to be assigned before its step comes up.
	/// </summary>
	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;
	public Transform target7;
	public Transform target8;
	public Transform target9;
	public Transform target10;
	public Transform target11;
	public Transform target12;
	public Transform target13;
	public Transform target14;
	public Transform target15;
	public Transform target16;
	/// <summary>
	/// The slerp fraction per frame is rotationSpeed * deltaTime, e.g. 2 at 60 fps gives about
	/// 0.033, closing about 3% of the remaining angle each frame; a product of 1 or more snaps
	/// straight to the target.
	/// </summary>
	public float rotationSpeed;

	void Start () {
		PlayerPrefs.SetInt ("Counter",0);
	}

	void Update () {

		// The value is read from PlayerPrefs every frame, so a change written anywhere takes
		// effect on the next frame.
		switch (PlayerPrefs.GetInt ("Counter")) {
		case (0):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (1):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target2.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (2):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target3.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (3):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target4.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (4):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target5.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (5):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target6.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (6):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target7.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (7):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target8.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (8):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target9.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (9):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target10.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (10):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target11.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (11):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target12.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (12):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target13.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (13):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target14.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (14):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target15.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		case (15):
			{
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target16.position - transform.position), rotationSpeed * Time.deltaTime);
				break;
			}
		}

		// This runs after the switch and overrides whatever pitch the slerp produced, so the next
		// frame's slerp starts from this tilted rotation and only the heading really follows the
		// target.
		transform.localEulerAngles=new Vector3 (10, transform.localEulerAngles.y,transform.localEulerAngles.z);
	}

}
