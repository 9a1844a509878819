/*
 * Moves the lipstick to follow the pointer, and when a release happens over this part it shows the
 * part's sprite and sets slot lipsStickNo in LipStickComplete.lipsStickParts.
 */
using UnityEngine;

public class LipsStick : MonoBehaviour {

	public int lipsStickNo;

	public GameObject lipStick;
	public GameObject hand;

	SpriteRenderer lipStickPartSpR;

	void Awake () {
		lipStickPartSpR = GetComponent <SpriteRenderer>();
	}

	// Use this for initialization
	void Start () {
		// The part stays invisible until a release lands on it.
		lipStickPartSpR.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isTouched ()) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				// z is forced to 0 so the lipstick stays on the 2D plane whatever depth
				// ScreenToWorldPoint returns.
				lipStick.transform.position = new Vector3 (mousePos.x, mousePos.y, 0);
		}
		if (Utility.isClickedUp_2D (this.collider2D) && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false) {
			
				hand.SetActive (false);
				lipStickPartSpR.enabled = true;
				LipStickComplete.lipsStickParts [lipsStickNo] = true;

		}
	}
}
