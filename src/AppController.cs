using UnityEngine;

/// <summary>
/// The app's shared state, read and written by the menu and every task.
/// </summary>
public class AppController : MonoBehaviour {

	public static bool isTaskOpen = false;
	public static bool isDialogue = false;
	public static bool isSound = true;
	public static bool IsMusick = true;
	/// <summary>
	/// Starts set, so the first menu visit may show ChartBoostCall's ad.
	/// </summary>
	public static bool chartBoostMainMenu = true;
	public static int gamePlayed = 0;
	public static int isPurchased = 0;

	/// <summary>
	/// A width given for a 1280x720 layout, scaled to the screen.
	/// </summary>
	public static float getMWidth(float width){
		return width * Screen.width / 1280.0f;
	}

	/// <summary>
	/// A height given for a 1280x720 layout, scaled to the screen.
	/// </summary>
	public static float getMHeight(float height){
		return height * Screen.height / 720.0f;
	}
}
