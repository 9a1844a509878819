using UnityEngine;

public class Play : MonoBehaviour {

	public int nextScene;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClickedUp_2D(collider2D) && !EscapeScript.isQuitDialog && !AppController.isDialogue)
		{
			Utility.SoundPollInitCall();
			
			// nextScene is a build-settings index. The click call runs before the load.
			Application.LoadLevel(nextScene);
		}
	
	}
}
