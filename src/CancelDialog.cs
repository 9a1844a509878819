using UnityEngine;

public class CancelDialog : MonoBehaviour {
	public GameObject parent;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClickedUp_2D(collider2D) && !AppController.isDialogue)
		{
			EscapeScript.isQuitDialog = false;
			// This runs before Application.Quit, which does nothing when run inside the editor.
			Utility.SoundPollInitCall();
			Application.Quit();
		}
	}
}
