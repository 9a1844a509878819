/*
 * Waits until NailPolish components have set all five slots of the static nailNumber, then records
 * the task as complete, shows taskComlete and destroys parent after about three seconds.
 */
using UnityEngine;

public class NailPolishComplete : MonoBehaviour {

	public int taskNo;
	public GameObject parent;
	public GameObject taskComlete;
	public static bool [] nailNumber = new bool[5];
	float startTime;

	/// <summary>
	/// Clears the shared slots and the timer on every enable, so a reopened task starts with no
	/// nails painted.
	/// </summary>
	void OnEnable () {
		startTime = 0;
		for (int i = 0; i < 5; i++) {
			nailNumber [i] = false;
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
	
		if (nailNumber [0] == true && nailNumber [1] == true && nailNumber [2] == true && nailNumber [3] == true && nailNumber [4] == true) {
			TaskLoading.isThisTaskComplete [taskNo] = true;
			taskComlete.SetActive (true);

			// The timer advances before the check, so the destroy comes on the first frame where
			// the total passes three seconds.
			startTime += Time.deltaTime;

			if(startTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
		}
	}
}
