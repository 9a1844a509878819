using UnityEngine;

public class GameplayEscape : MonoBehaviour {

	/// <summary>
	/// The tasks ignore input while the gameplay quit dialog is open.
	/// </summary>
	public static bool isQuitDialog = false;
}
