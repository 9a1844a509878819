using UnityEngine;

public class SelectedColor : MonoBehaviour {

	public GameObject[] colors;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// A negative colorNo means nothing is chosen, and skipping it avoids indexing colors with
		// -1.
		if (ColorSelection.colorNo >= 0) {
			colors [ColorSelection.colorNo].SetActive (true);
		}

	}
}
