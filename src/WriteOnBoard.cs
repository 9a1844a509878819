/*
 * Drags a letter piece by touch onto its board slot. A touch on its collider starts a drag that
 * keeps the grab offset, and overlapping the slot collider puts latters[latterNo] on the slot's
 * renderer, sets WritingBoardComplete.latter[latterNo] and hides this piece.
 */
using UnityEngine;

public class WriteOnBoard : MonoBehaviour {
	
	bool detected;
	Vector3 initialPosition;
	Vector2 offset; 
	public GameObject[] boardLatters;
	public Sprite[] latters;
	public int latterNo;
	public GameObject hand;
	SpriteRenderer boardLatterSpR;
	
	void OnEnable(){
		
	}
	
	void Awake(){
		initialPosition = gameObject.transform.position;
		// The renderer is cached once, so latterNo must index a valid slot by Awake.
		boardLatterSpR = boardLatters[latterNo].GetComponent<SpriteRenderer>();
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {
		if(Utility.isTouched() && !MamEntry.isGameOver &&!GameplayEscape.isQuitDialog){
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began){
				if(collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2())){
					offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
					hand.SetActive(false);
					detected = true;
				}
			}
			
			if(detected){
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x , Utility.getPositionVector2().y + offset.y, transform.position.z);
				if(gameObject.collider2D.bounds.Intersects(boardLatters[latterNo].collider2D.bounds)){
					boardLatterSpR.sprite = latters[latterNo];
					WritingBoardComplete.latter[latterNo] = true;
					detected = false;
					this.gameObject.SetActive(false);
				}
			}

			// A release away from the slot ends the drag, and the piece stays where it was dropped
			// rather than going back to initialPosition.
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected){
				detected = false;
			}
		}
	}
}
