using UnityEngine;

public class TaskCompletionSoundPlay : MonoBehaviour
{
	
	
	void Awake()
	{
		// Plays once on load, if sound is enabled and it is not already playing.
		if(AppController.isSound && !audio.isPlaying)	audio.Play();
		
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
