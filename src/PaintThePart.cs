/*
 * Paints one butterfly part. A click on the part while ColorSelection.colorNo equals partColorNo
 * swaps partParent's sprite to partColorSp and sets slot butterFlyPartNo in a shared 19-slot
 * array. When all the required slots are set, the static isAllPartColor is raised for TaskComplete
 * to read.
 */
using UnityEngine;

public class PaintThePart : MonoBehaviour {

	public int butterFlyPartNo;

	public int partColorNo;
	public Sprite partColorSp;

	public GameObject partParent;

	SpriteRenderer partSpR;

	static bool [] isThisPartColoured = new bool[19];

	public static bool isAllPartColor = false;

	void OnEnable () {
		isAllPartColor = false;
		for (int i = 0; i < 19; i++) {
			isThisPartColoured [i] = false;
		}
	}
	// Use this for initialization
	void Awake () {
		// The renderer that changes belongs to partParent, so the clickable collider and the
		// painted sprite can be different objects.
		partSpR = partParent.GetComponent<SpriteRenderer> ();
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (this.collider2D) && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false) {
			// A click with the wrong color, or before any color is chosen, changes nothing.
			if (partColorNo == ColorSelection.colorNo) {
				partSpR.sprite = partColorSp;
				isThisPartColoured [butterFlyPartNo] = true;
			} 
		}

		// Only thirteen of the nineteen slots are required: 0, 5 to 9, 11, 12 and 14 to 18. Slots
		// 1 to 4, 10 and 13 are not checked.
		if (isThisPartColoured [0] == true && isThisPartColoured [5] == true && isThisPartColoured [6] == true && isThisPartColoured [7] == true && isThisPartColoured [8] == true && isThisPartColoured [9] == true && isThisPartColoured [11] == true && isThisPartColoured [12] == true && isThisPartColoured [14] == true && isThisPartColoured [15] == true && isThisPartColoured [16] == true && isThisPartColoured [17] == true && isThisPartColoured [18] == true) {
			isAllPartColor = true;
		}
	}
}
