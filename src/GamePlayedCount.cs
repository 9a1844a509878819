/*
 * On Start, loads the stored GamePlayed and GamePurchased values into AppController, writing
 * defaults of 1 and 0 on the first run, and sends the play count as an analytics event.
 */
using UnityEngine;

public class GamePlayedCount : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("GamePlayed")){
			PlayerPrefs.SetInt("GamePlayed",1);
			AppController.gamePlayed = 1;
			GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","GamePlayed",""+AppController.gamePlayed,null);
		}else{
			// The count is only read here, never incremented.
			AppController.gamePlayed = PlayerPrefs.GetInt("GamePlayed");
			GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","GamePlayed",""+AppController.gamePlayed,null);
		}
		if(!PlayerPrefs.HasKey("GamePurchased")){
			PlayerPrefs.SetInt("GamePurchased", 0);
			AppController.isPurchased = 0;
		}else{
			AppController.isPurchased = PlayerPrefs.GetInt("GamePurchased");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
