using UnityEngine;

public class Cancel : MonoBehaviour {

	public GameObject parent;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClickedUp_2D(collider2D) && !MamEntry.isGameOver  && !GameplayEscape.isQuitDialog)
		{
			Utility.SoundPollInitCall();
			// Clears isTaskOpen and closes the task without marking it complete.
			AppController.isTaskOpen = false;
			Destroy(parent);
		}

	}
}
