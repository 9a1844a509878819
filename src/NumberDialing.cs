/*
 * Each key checks released clicks against the expected sequence in OrderOfDialedNumber. A key
 * whose keyNumber matches the next expected digit plays its sound, reveals the next dialedNumbers
 * entry and advances the shared counter. After eight correct digits the task is marked complete,
 * and parent is destroyed about three seconds later.
 */
using UnityEngine;

public class NumberDialing : MonoBehaviour {

	public int taskNo;
	public int keyNumber;
	/// <summary>
	/// Static, so all keys share one position in the sequence; each key's OnEnable resets it to
	/// zero.
	/// </summary>
	static int numberToPrint = 0;
	static bool isTaskComplete = false;
	float startTime;

	public int[] OrderOfDialedNumber;
	public GameObject [] dialedNumbers;
	public GameObject taskComplete;

	public GameObject parent;
	// Use this for initialization
	void OnEnable () {
		startTime = 0;

		isTaskComplete = false;

		numberToPrint = 0;
	}
	void Awake () {
		taskComplete.SetActive (false);
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (isTaskComplete == true) {
			TaskLoading.isThisTaskComplete [taskNo] = true;

			if(startTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
			startTime += Time.deltaTime;
		}
		// The cap of 8 keeps the index inside the expected digits. A wrong key is ignored, and
		// progress is kept.
		if(Utility.isClickedUp_2D(this.collider2D) && numberToPrint < 8 && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false)
		{
			if (keyNumber == OrderOfDialedNumber [numberToPrint]) {
				if (AppController.isSound == true) {
					if (audio.isPlaying == false) {
						audio.Play ();
					}
				}
				dialedNumbers [numberToPrint].SetActive (true);
				numberToPrint += 1;
			}
		}


		// Any key instance can see the count reach 8 and set the shared completion flag.
		if (numberToPrint == 8) {
			taskComplete.SetActive (true);
			isTaskComplete = true;
		}
	}
}
