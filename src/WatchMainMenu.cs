using UnityEngine;

public class WatchMainMenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update()
	{
	}

	/// <summary>
	/// Starts the clip only if sound is enabled and it is not already playing.
	/// </summary>
	private void soundPlay()
	{
		if(AppController.isSound && !audio.isPlaying)
		{
			audio.Play();
		}
	}

	private void soundStop()
	{
		if(AppController.isSound)
		{
			audio.Stop();
		}
	}
	
}
