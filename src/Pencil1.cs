/*
 * Drags this pencil by touch, keeping the grab offset. When its bounds meet the bounds of
 * sharpnerPencilParent, it shows sharpnerPencil[pencilNo], disables pencil2's collider, raises
 * isPencil1InPosition for SharpnerHandel, shows the sharpener hint and hides itself. Releasing the
 * pencil anywhere else snaps it back to its Awake position.
 */
using UnityEngine;

public class Pencil1 : MonoBehaviour {

	public GameObject sharpnerPencilParent;
	public GameObject [] sharpnerPencil;
	public GameObject pencil2;
	public GameObject hand;
	public GameObject sharpnerHint;
	public int pencilNo;
	bool detected;

	public static bool isPencil1InPosition = false;

	Vector3 initialPosition;
	Vector2 offset;

	void OnEnable () {
		isPencil1InPosition = false;
	}

	// Use this for initialization
	void Awake () 
	{
		// Recorded once; every failed drop returns the pencil to this spot.
		initialPosition = gameObject.transform.position;
		sharpnerHint.SetActive (false);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isTouched() && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false)
		{
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
				if (this.collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2 ())) {
					// The offset keeps the grab point: a pencil at (2,1) touched at (1.5,1) gives
					// an offset of (0.5,0), so the pencil does not jump under the finger.
					offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x, this.gameObject.transform.position.y - Utility.getPositionVector2().y);
					hand.SetActive (false);
					detected = true;
				}
			}

			if(detected == true)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

				// Bounds are axis-aligned boxes, so any overlap of the two boxes counts, even at a
				// corner.
				if (this.gameObject.collider2D.bounds.Intersects (sharpnerPencilParent.collider2D.bounds) ) {
					sharpnerPencil[pencilNo].SetActive(true);
					pencil2.GetComponent<Collider2D>().enabled = false;
					isPencil1InPosition = true;
					sharpnerHint.SetActive (true);
					// Deactivating stops this Update, so the release branch below does not run for
					// this drag.
					gameObject.SetActive (false);
				}

			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected == true)
			{
				detected = false;
				transform.position = initialPosition;
			}
		}
	}
}
