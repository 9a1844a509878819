/*
 * Starts looping background music once and keeps it across scene loads, using the static
 * AudioBegin flag so later copies in reloaded scenes skip setup.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {

	public static bool AudioBegin = false;
	public AudioClip SoundClip;
	[HideInInspector] public static AudioSource SoundSource;

	void Awake () {

		if(!AudioBegin && AppController.IsMusick)
		{
			DontDestroyOnLoad(gameObject);
			SoundSource = gameObject.AddComponent<AudioSource>();
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 1.0f;
			SoundSource.Play();
			AudioBegin = true;

		}

		else if(!AppController.IsMusick && AudioBegin)
		{
			Destroy(SoundSource.gameObject);
			DontDestroyOnLoad(gameObject);
			SoundSource = gameObject.AddComponent<AudioSource>();
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 1.0f;
			SoundSource.Stop();
			AudioBegin = true;
		}
	
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
