/*
 * Watches PaintThePart.isAllPartColor. Once it is true, it records
 * TaskLoading.isThisTaskComplete[taskNo], shows taskComplete, and destroys parent after more than
 * three seconds.
 */
using UnityEngine;

public class TaskComplete : MonoBehaviour {

	public int taskNo;
	public GameObject parent;
	public GameObject taskComplete;

	float startTime;

	// Use this for initialization
	void Awake () {
		taskComplete.SetActive (false);
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (PaintThePart.isAllPartColor == true) {
			TaskLoading.isThisTaskComplete [taskNo] = true;
			taskComplete.SetActive (true);
			// Checked before the timer advances, so the first completed frame only shows the
			// panel.
			if(startTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
			startTime += Time.deltaTime;
		}
	}
}
