/*
 * Reveals five menu objects in sequence, activating each once elapsed time passes its threshold:
 * two, four, five, six and eight and a half seconds.
 */
using UnityEngine;

public class MainMenuAnimController : MonoBehaviour {

	public GameObject[] animatedObject;
	private float startTime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(startTime > 2.0f) animatedObject[0].SetActive(true);
		if(startTime > 4.0f) animatedObject[1].SetActive(true);
		if(startTime > 5.0f) animatedObject[2].SetActive(true);
		if(startTime > 6.0f) animatedObject[3].SetActive(true);
		if(startTime > 8.5f) animatedObject[4].SetActive(true);			
		startTime += Time.deltaTime;
	}
}
