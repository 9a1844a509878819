using UnityEngine;

public class MamEntry : MonoBehaviour {

	/// <summary>
	/// Once set, the tasks ignore input.
	/// </summary>
	public static bool isGameOver = false;
}
