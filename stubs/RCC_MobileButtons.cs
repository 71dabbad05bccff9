// Stand-in for RCC_MobileButtons, the car controller package's on-screen buttons (outside code):
// it keeps the chosen controller where the host can read it, and prints it.
public class RCC_MobileButtons
{
	// 0 buttons/arrows, 1 tilt, 2 steering wheel.
	public static int controller;

	public static void ChangeController (int index)
	{
		controller = index;
		UnityEngine.Debug.Log ("controller " + index);
	}
}
