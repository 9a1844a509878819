using UnityEngine;

public class Audio : MonoBehaviour {

	void Awake () {

		// Removes a GamePlayM object if one exists and clears AudioBegin, so SoundInit can start
		// music again.
		GameObject go = GameObject.Find("GamePlayM");

		if(go)
		{
			SoundInit.AudioBegin = false;
			Destroy(go);
		}
	
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
