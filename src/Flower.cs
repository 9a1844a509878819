/*
 * Lets the player drag a flower into the vase by touch. A touch on its collider starts a drag that
 * keeps the grab offset, and touching the vase collider shows the matching vase flower, sets
 * Vase.flowers[flowerNo] and hides this object.
 */
using UnityEngine;

public class Flower : MonoBehaviour {
	
	bool detected;
	Vector3 initialPosition;
	Vector2 offset; 
	public GameObject vase;
	public GameObject[] vaseFlowerNumber;
	public int flowerNo;
	public GameObject hand;
	
	void OnEnable(){
		
	}
	
	void Awake(){
		initialPosition = gameObject.transform.position;
		vaseFlowerNumber[flowerNo].SetActive(false);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {
		if(Utility.isTouched() && !MamEntry.isGameOver &&!GameplayEscape.isQuitDialog){
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began){
				if(collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2())){
					// The grab offset keeps the flower's centre from snapping to the finger.
					offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y);
					hand.SetActive(false);
					detected = true;
				}
			}
			
			if(detected){
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x , Utility.getPositionVector2().y + offset.y, transform.position.z);
				if(gameObject.collider2D.bounds.Intersects(vase.collider2D.bounds)){
					vaseFlowerNumber[flowerNo].SetActive(true);
					Vase.flowers[flowerNo] = true;
					detected = false;
					this.gameObject.SetActive(false);
				}
			}

			// Releasing elsewhere ends the drag and leaves the flower where it was dropped.
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected){
				detected = false;
			}
		}
	}
}
