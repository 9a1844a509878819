using UnityEngine;

public class Loading : MonoBehaviour {
	
	public float loadingTime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// loadingTime comes from the Inspector. A value of zero or less loads build index 1 at
		// once.
		if(loadingTime <= 0.0f)
			Application.LoadLevel(1);
		
		loadingTime -= Time.deltaTime;
	}
}
