/*
 * Moves the brush to follow the pointer, and when this nail is clicked it hides the hint hand,
 * shows the nail's sprite and sets slot nailNo in NailPolishComplete.nailNumber.
 */
using UnityEngine;

public class NailPolish : MonoBehaviour {

	public int nailNo;

	public GameObject brush;
	public GameObject hand;

	SpriteRenderer nailSpR;
	
	void Awake () {
		nailSpR = GetComponent<SpriteRenderer>();
	}

	// Use this for initialization
	void Start () {
		// The nail looks unpainted until it is clicked.
		nailSpR.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isTouched() && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false)
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			brush.transform.position = new Vector3 (mousePos.x, mousePos.y, 0);
		}
		if (Utility.isClicked_2D (this.collider2D) && MamEntry.isGameOver == false) {
			
			hand.SetActive (false);
			nailSpR.enabled = true;
			// nailNo must lie between 0 and 4 to fit the five-slot array.
			NailPolishComplete.nailNumber [nailNo] = true;
			
		}
	}
}
