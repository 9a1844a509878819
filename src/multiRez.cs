using UnityEngine;

public class multiRez : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Use this for initialization
	void Start () {
		// Forces a 16:9 aspect ratio (16 / 9 = 1.7777778), whatever the device screen is.
		Camera.main.aspect = 1.7777778f;
		 
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
