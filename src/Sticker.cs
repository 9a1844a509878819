/*
 * Drags a sticker by touch onto its slot in the book. A touch on its collider starts a drag that
 * keeps the grab offset, and overlapping the slot's collider swaps in the slot's sprite, sets
 * StickerComplete.sticker[stickerNo] and hides this object. Sticker 2 can only be placed after
 * stickers 0 and 1, and it snaps back to its start position when released without being placed.
 */
using UnityEngine;

public class Sticker : MonoBehaviour {
	
	bool detected; //detect if the object has been touched
	Vector3 initialPosition;
	Vector2 offset; 
	public GameObject[] bookSticker;
	public Sprite[] stickers;
	public GameObject hand;
	public int stickerNo;
	SpriteRenderer bookStickerSpR;
	
	void OnEnable(){
		
	}
	
	void Awake(){
		initialPosition = gameObject.transform.position;
		bookStickerSpR = bookSticker[stickerNo].GetComponent<SpriteRenderer>();
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {
		if(Utility.isTouched() && !MamEntry.isGameOver && !GameplayEscape.isQuitDialog){
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began){
				if(collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2())){
					offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
					hand.SetActive(false);
					detected = true;
				}
			}
			
			if(detected){
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x , Utility.getPositionVector2().y + offset.y, transform.position.z);
				// Stickers other than 2 have no precondition and lock in on their first overlap.
				if(stickerNo!=2){
					if(gameObject.collider2D.bounds.Intersects(bookSticker[stickerNo].collider2D.bounds)){
						bookStickerSpR.sprite = stickers[stickerNo];
						StickerComplete.sticker[stickerNo] = true;
						detected = false;
						this.gameObject.SetActive(false);
					}
				}
				
				// Sticker 2 only counts once both other stickers are placed; before that it can
				// pass over its slot without sticking.
				if(stickerNo == 2 && StickerComplete.sticker[0] && StickerComplete.sticker[1]){
					if(gameObject.collider2D.bounds.Intersects(bookSticker[stickerNo].collider2D.bounds)){
					bookStickerSpR.sprite = stickers[stickerNo];
						StickerComplete.sticker[stickerNo] = true;
						detected = false;
						this.gameObject.SetActive(false);
					}
				}
			}

			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected){
				if(stickerNo == 2 && StickerComplete.sticker[2] == false){
					transform.position = initialPosition;
				}
				detected = false;
			}
		}
	}
}
