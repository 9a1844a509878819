/*
 * Runs a tap-driven car animation task: tapping the car hides the hint hand and fires the
 * Animator's "on" trigger, carStop pauses the Animator, either arrow button resumes it, and
 * atAnimEnd finishes the task. After finishing, it marks the task done and destroys the parent
 * once more than three seconds have passed.
 */
using UnityEngine;

public class Car : MonoBehaviour {
	
	public int taskNo;
	public GameObject car,carUp,carDown;
	public GameObject taskComplete;
	public GameObject parent,hand;
	private float startTime;
	private bool isAnimEnd;
	private Animator carParentAnimator;
	
	void Awake () 
	{
		taskComplete.SetActive(false);
		carParentAnimator = GetComponent<Animator>();
	}
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isAnimEnd)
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
		
		
		if(Utility.isClicked_2D(car.collider2D) && !MamEntry.isGameOver  && !GameplayEscape.isQuitDialog )
		{
			Utility.SoundPollInitCall();
			hand.SetActive(false);
			carParentAnimator.SetTrigger("on");
			
		}
		
		
		if(Utility.isClicked_2D(carUp.collider2D) && !MamEntry.isGameOver  && !GameplayEscape.isQuitDialog )
		{
			Utility.SoundPollInitCall();
			carParentAnimator.speed = 1.0f;
			
		}
		
		if(Utility.isClicked_2D(carDown.collider2D) && !MamEntry.isGameOver  && !GameplayEscape.isQuitDialog )
		{
			Utility.SoundPollInitCall();
			carParentAnimator.speed = 1.0f;
			
		}
		
		
	}
	
	private void carStop()
	{
		// Speed zero freezes the animation in place, and within this class only a tap on carUp or
		// carDown sets it back to 1.
		carParentAnimator.speed = 0.0f;
	}
	
	private void atAnimEnd()
	{
		isAnimEnd = true;
	}
	
}
