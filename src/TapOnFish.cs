/*
 * Runs a timed tap task. The collider starts disabled, and colliderOn and colliderOff toggle it
 * while showing and hiding the prompt. A tap while it is enabled plays the sound, removes
 * fishWithWater, sets the Animator's isFishTaped flag and places the tap water sprite at the touch
 * point. The task is then marked done and the parent destroyed after over three seconds.
 */
using UnityEngine;

public class TapOnFish : MonoBehaviour {

	public int taskNo;
	public GameObject fishWithWater, fish,tapWater, taskComplete,parent,message;	
	private float startTime;
	private bool isTapOnFish;
	private Animator FishParentAnimator;
	private SpriteRenderer tapWaterSpR;
	
	void Awake()
	{
		taskComplete.SetActive(false);
		FishParentAnimator = GetComponent<Animator>();		
		tapWaterSpR = tapWater.GetComponent<SpriteRenderer>();		
		FishParentAnimator.SetBool("isFishTaped" , false);
		message.SetActive(false);
	}
	
	// Use this for initialization
	void Start () 
	{			
		tapWaterSpR.enabled = false;
		gameObject.collider2D.enabled =false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isTapOnFish)
		{
			TaskLoading.isThisTaskComplete[taskNo] = true;
			taskComplete.SetActive(true);
			
			if(startTime > 3.0f)	
			{
				AppController.isTaskOpen = false;
				Destroy(parent);
			}
			startTime = startTime + Time.deltaTime;
		}
		
		
		
		
		if(Utility.isClickedUp_2D(collider2D) && !MamEntry.isGameOver && !GameplayEscape.isQuitDialog )
		{
			if(AppController.isSound && !audio.isPlaying) audio.Play();
			message.SetActive(false);
			Destroy(fishWithWater);
			FishParentAnimator.SetBool("isFishTaped" , true);
			// z is fixed at 0, so the water sprite lands at the touch point in the scene plane.
			tapWater.transform.position = new Vector3(Utility.getPositionVector2().x , Utility.getPositionVector2().y , 0.0f);
			tapWaterSpR.enabled = true;
			isTapOnFish = true;
		}
	}
	
	private void colliderOn()
	{
		gameObject.collider2D.enabled =true;
		message.SetActive(true);
	}
	private void colliderOff()
	{
		message.SetActive(false);
		gameObject.collider2D.enabled =false;
	}
}
