using UnityEngine;

public class TaskLoading : MonoBehaviour {

	/// <summary>
	/// One slot per task; each task sets its taskNo slot when it is done.
	/// </summary>
	public static bool[] isThisTaskComplete = new bool[19];
}
