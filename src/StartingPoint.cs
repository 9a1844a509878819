/*
 * Lets the player drag this object with a touch that begins on its collider. It keeps the grab
 * offset, holds the position inside the box set by minX, maxX, miny and maxy, and snaps the object
 * back to its Awake position when the touch ends.
 */
using UnityEngine;

public class StartingPoint : MonoBehaviour {

	bool detected;

	Vector3 initialPosition;
	Vector2 offset;

	/// <summary>
	/// If all four limits stay at their default of 0, the object sits at x 0, y 0 for the whole
	/// drag.
	/// </summary>
	public float minX = 0;
	public float maxX = 0;
	public float miny = 0;
	public float maxy = 0;

	void OnEnable () {
		
	}
	
	// Use this for initialization
	void Awake () {
		initialPosition = gameObject.transform.position;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Unlike the task drags, this check does not look at MamEntry.isGameOver or
		// GameplayEscape.isQuitDialog.
		if(Utility.isTouched())
		{
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
				if (this.collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2 ())) {
					offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x, this.gameObject.transform.position.y - Utility.getPositionVector2().y);
					detected = true;
				}
			}

			if(detected == true)
			{
				// Clamp example: with minX -2 and maxX 2, a finger at x 3 with an offset of 0.5
				// puts the object at x 2.
				gameObject.transform.position = new Vector3(Mathf.Clamp (Utility.getPositionVector2 ().x + offset.x, minX, maxX), Mathf.Clamp (Utility.getPositionVector2 ().y + offset.y, miny, maxy), transform.position.z);
			}
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
			{
				detected = false;
				transform.position = initialPosition;
			}
		}
	}
}
