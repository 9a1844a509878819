using UnityEngine;

public class MainMenuMamSoundPlay : MonoBehaviour {
	// Use this for initialization
	void Awake () {
	
		// Plays only if sound is on when the object loads. Turning sound on later does not start
		// it.
		if(AppController.isSound)  audio.Play();		
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
