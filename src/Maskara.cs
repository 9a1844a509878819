/*
 * Runs a drag task. A touch beginning on the mascara wand drags it while keeping the grab offset,
 * and more than half a second of overlap with one of four eyelashes swaps in that lash's straight
 * sprite and marks it done. Releasing returns the wand to its start. When all four lashes are
 * done, it marks the task, shows completion and destroys the parent after over three seconds.
 */
using UnityEngine;

public class Maskara : MonoBehaviour {
	
	public int taskNo;
	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject[] eyeLash;
	public float[] startTime;
	public Sprite[] straightEyeLash;
	public bool[] isTaskComplete;
	public GameObject parent,taskComplete,hand;
	private float timeTODestroy ;

	void OnEnable()
	{
	}
	void Awake()
	{
		initialPosition = gameObject.transform.position;
		taskComplete.SetActive(false);
		// Only the flags are reset here; startTime keeps its Inspector values, and the loop needs
		// isTaskComplete to have at least four slots.
		for(int c = 0; c < 4; c++)
		{
			isTaskComplete[c] = false;
		}
	}
	// Use this for initialization
	void Start () 
	{		
	}
	
	// Update is called once per frame
	void Update () 
	{


		if(isTaskComplete[0] && isTaskComplete[1] && isTaskComplete[2] && isTaskComplete[3])
		{
			TaskLoading.isThisTaskComplete[taskNo] =true;
			taskComplete.SetActive(true);
			
			if(timeTODestroy > 3.0f)
			{	
				AppController.isTaskOpen = false;
				Destroy(parent);
			}
			timeTODestroy = timeTODestroy + Time.deltaTime;
		}
		

		if(Utility.isTouched()  && !MamEntry.isGameOver  && !GameplayEscape.isQuitDialog)
		{		
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				
				// Stores the offset from touch to wand so the wand does not jump under the finger;
				// e.g. a wand at (1,2) touched at (0.5,2.5) stores (0.5,-0.5).
				offset = new Vector2(gameObject.transform.position.x - Utility.getPositionVector2().x, gameObject.transform.position.y - Utility.getPositionVector2().y );
				hand.SetActive(false);
				detected = true;	
			}
			
			if(detected)
			{
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x , Utility.getPositionVector2().y + offset.y, transform.position.z);
			
				if( gameObject.collider2D.bounds.Intersects(eyeLash[0].collider2D.bounds))
				{
					// Overlap time accumulates across drags and is never reset, so several short
					// passes add up to the 0.5-second threshold.
					if(startTime[0] > 0.5f)
					{
						eyeLash[0].GetComponent<SpriteRenderer>().sprite = straightEyeLash[0];	
						isTaskComplete[0] = true;
					}
					startTime[0] = startTime[0] + Time.deltaTime;
				}
				
				if( gameObject.collider2D.bounds.Intersects(eyeLash[1].collider2D.bounds))
				{
					if(startTime[1] > 0.5f)
					{
						eyeLash[1].GetComponent<SpriteRenderer>().sprite = straightEyeLash[1];	
						isTaskComplete[1] = true;
					}
					startTime[1] = startTime[1] + Time.deltaTime;
				}
				
				if( gameObject.collider2D.bounds.Intersects(eyeLash[2].collider2D.bounds))
				{
					if(startTime[2] > 0.5f)
					{
						eyeLash[2].GetComponent<SpriteRenderer>().sprite = straightEyeLash[2];	
						isTaskComplete[2] = true;
					}
					startTime[2] = startTime[2] + Time.deltaTime;
				}
				
				if( gameObject.collider2D.bounds.Intersects(eyeLash[3].collider2D.bounds))
				{
					if(startTime[3] > 0.5f)
					{
						eyeLash[3].GetComponent<SpriteRenderer>().sprite = straightEyeLash[3];	
						isTaskComplete[3] = true;
					}
					startTime[3] = startTime[3] + Time.deltaTime;
				}
			}


			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended  && detected)
			{						
				detected = false;
				transform.position = initialPosition;
				// The hint hand comes back only if no lash has been finished yet.
				if(!isTaskComplete[0] && !isTaskComplete[1] && !isTaskComplete[2] && !isTaskComplete[3])
				{
					hand.SetActive(true);
				}
				
			}
			
		}
		
	}
}
