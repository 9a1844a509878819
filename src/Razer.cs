/*
 * Lets the player drag the razor. It removes any of the seven leg hairs whose collider bounds meet
 * the razer collider's bounds and records each removal in hairRemove. When all seven are recorded,
 * the task is marked complete, taskComplete is shown, and parent is destroyed after about three
 * seconds. On release the razor snaps back to its Awake position, and the hint hand reappears
 * while any hair remains.
 */
using UnityEngine;

public class Razer : MonoBehaviour {

	public int taskNo;
	public GameObject [] legHair;
	public GameObject razer;
	/// <summary>
	/// Public, so its size and starting values come from the inspector. The code reads slots 0 to 6
	/// and never clears them.
	/// </summary>
	public bool [] hairRemove;

	public GameObject parent;

	public GameObject taskComplete;

	bool detected;
	Vector3 initialPosition;
	Vector2 offset;

	public GameObject hand;

	float startTime;

	void OnEnable () {

	}

	// Use this for initialization
	void Awake () {
		// Captured once, so every release returns the razor to this spot.
		initialPosition = this.gameObject.transform.position;
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (hairRemove[0] == true && hairRemove[1] == true && hairRemove[2] == true && hairRemove[3] == true && hairRemove[4] == true && hairRemove[5] == true && hairRemove[6] == true) {
			TaskLoading.isThisTaskComplete [taskNo] = true;
			taskComplete.SetActive (true);
			// Checked before the timer advances, so the first completed frame sees 0 and only
			// shows the panel.
			if(startTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
			startTime += Time.deltaTime;
		}

		if(Utility.isTouched() && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false)
		{
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
				if (this.collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2 ())) {
					offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x, this.gameObject.transform.position.y - Utility.getPositionVector2().y);
					hand.SetActive (false);
					detected = true;
				}
			}

			if(detected == true)
			{
				// This object is the one that moves, but the hair tests below use the bounds of
				// razer's collider, not this object's.
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

				//hair 0.
				if (razer.collider2D.bounds.Intersects (legHair [0].collider2D.bounds)) {
					legHair [0].SetActive (false);
					hairRemove [0] = true;
				}
				//hair 1
				if (razer.collider2D.bounds.Intersects (legHair [1].collider2D.bounds)) {
					legHair [1].SetActive (false);
					hairRemove [1] = true;
				}
				//hair 2
				if (razer.collider2D.bounds.Intersects (legHair [2].collider2D.bounds)) {
					legHair [2].SetActive (false);
					hairRemove [2] = true;
				}
				//hair 3
				if (razer.collider2D.bounds.Intersects (legHair [3].collider2D.bounds)) {
					legHair [3].SetActive (false);
					hairRemove [3] = true;
				}
				//hair 4
				if (razer.collider2D.bounds.Intersects (legHair [4].collider2D.bounds)) {
					legHair [4].SetActive (false);
					hairRemove [4] = true;
				}
				//hair 5
				if (razer.collider2D.bounds.Intersects (legHair [5].collider2D.bounds)) {
					legHair [5].SetActive (false);
					hairRemove [5] = true;
				}
				//hair 6
				if (razer.collider2D.bounds.Intersects (legHair [6].collider2D.bounds)) {
					legHair [6].SetActive (false);
					hairRemove [6] = true;
				}
			}

			
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected == true)
			{
				detected = false;
				transform.position = initialPosition;

				// The hand returns only while at least one of the seven hairs is left.
				if (hairRemove[0] == false || hairRemove[1] == false || hairRemove[2] == false || hairRemove[3] == false || hairRemove[4] == false || hairRemove[5] == false || hairRemove[6] == false) {
					hand.SetActive (true);

				}
			}
		}
	}
}
