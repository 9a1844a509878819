/*
 * When clicked, a swatch publishes its color index in the static colorNo and shows only that
 * color's marker out of the six in colors.
 */
using UnityEngine;

public class ColorSelection : MonoBehaviour {

	public static int colorNo = -1;
	public int color;

	public GameObject[] colors;

	void OnEnable () {
		
		// Reset to -1, which means no color is chosen, so a PaintThePart comparison fails until a
		// swatch is clicked.
		colorNo = -1;
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (this.collider2D) && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false) {
			Utility.SoundPollInitCall();
			colorNo = color;

			// Assumes colors has at least six entries and that color lies between 0 and 5.
			for (int i = 0; i < 6; i++) {
				colors [i].SetActive (false);
			}
			colors [colorNo].SetActive (true);
		}
	}
}
