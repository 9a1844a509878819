using UnityEngine;

public class MoreGames : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Ignored while AppController.isDialogue or EscapeScript.isQuitDialog is set. Logs the
		// touch, then opens the publisher search in the Play Store via the market scheme.
		if(!AppController.isDialogue && !EscapeScript.isQuitDialog && Utility.isClicked_2D(collider2D)){
			Utility.SoundPollInitCall();
			GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","touch","MoreGames",null);
			Application.OpenURL("market://search?q=pub:" + "GARVAVEX+Studio");
		}
	}
}
