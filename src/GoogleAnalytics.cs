using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static AndroidJavaClass GAClass;
	public static AndroidJavaObject GAActivity;
	// Use this for initialization
	void Awake () {
		// Fetches the current Unity Android activity, whose Java methods other scripts call for
		// analytics. Android only.
		GAClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		GAActivity = GAClass.GetStatic<AndroidJavaObject>("currentActivity");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
