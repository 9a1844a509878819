using UnityEngine;

public class GameQuit : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fires when the touch is released over this collider, but not while a dialogue is open.
		if(Utility.isClickedUp_2D(collider2D) && !AppController.isDialogue)
		{
			Utility.SoundPollInitCall();
			Application.Quit();
		}
	}
}
