/*
 * Waits until LipsStick components have set all four slots of the static lipsStickParts, then
 * records the task as complete, shows taskComlete and destroys parent after about three seconds.
 */
using UnityEngine;

public class LipStickComplete : MonoBehaviour {

	public int taskNo;
	public GameObject parent;
	public GameObject taskComlete;
	public static bool [] lipsStickParts = new bool[4];

	float startTime;

	/// <summary>
	/// Clears the shared slots and the timer on every enable, so a reopened task starts empty.
	/// </summary>
	void OnEnable () {
		startTime = 0;
		for (int i = 0; i < 4; i++) {
			lipsStickParts [i] = false;
		}
	}

	// Use this for initialization
	void Awake () {
		taskComlete.SetActive (false);
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (lipsStickParts [0] == true && lipsStickParts [1] == true && lipsStickParts [2] == true && lipsStickParts [3] == true) {
			TaskLoading.isThisTaskComplete [taskNo] = true;
			taskComlete.SetActive (true);

			// The timer advances before the check, so the destroy comes on the first frame where
			// the total exceeds three seconds.
			startTime += Time.deltaTime;

			if(startTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
		}
	}
}
