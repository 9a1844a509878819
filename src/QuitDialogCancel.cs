using UnityEngine;

public class QuitDialogCancel : MonoBehaviour {

	public GameObject parent;		// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClickedUp_2D(collider2D)  && !AppController.isDialogue)
		{
			// Clearing isQuitDialog lets Play, Music and the sound toggle respond again.
			EscapeScript.isQuitDialog = false;
			Utility.SoundPollInitCall();
			parent.SetActive(false);
		}

	}
}
