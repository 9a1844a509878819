using UnityEngine;

public class GAScreenLog : MonoBehaviour {
	
	public string screenName;
	// Use this for initialization
	void Start () {
	// Relies on GoogleAnalytics.Awake having set GAActivity. Sent once per Start.
	GoogleAnalytics.GAActivity.Call("generateGAScreenView",screenName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
