/*
 * Runs a press-and-hold task. A touch that begins on this collider starts a ten-second countdown,
 * which OnGUI shows, and plays the kissing animation. Lifting the finger early resets the
 * countdown, and reaching zero completes the task. Completion marks the task in TaskLoading and
 * destroys the parent a little over three seconds later.
 */
using UnityEngine;

public class CoupleKissing : MonoBehaviour
{
	
	public int taskNo;
	private bool detected;
	private bool isTaskComplete;
	public GameObject  taskComplete,parent;
	public GUIStyle font;
	public Vector2 timerPosition;
	private float kissingTime =10.0f, startTime, destroyTime;
	private string secondss;
	private Animator coupleAnimator;
	
	
	void OnEnable()
	{		
		startTime = 0.0f;
		destroyTime = 0.0f;
	}
	
	void Awake()
	{
		coupleAnimator = GetComponent<Animator>();
		taskComplete.SetActive(false);
	}
	
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void OnGUI()
	{
		if(detected)
		{
			font.fontSize = (int)AppController.getMWidth(50.0f);
			GUI.Label(new Rect(AppController.getMWidth(timerPosition.x),AppController.getMHeight(timerPosition.y),0.0f,0.0f) , secondss , font   );
		}
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isTouched()  && !MamEntry.isGameOver && !GameplayEscape.isQuitDialog)
		{		
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				detected = true;
			}
			if(detected)
			{

				coupleAnimator.SetBool("kissingOn",true);
				
				// Counts down the real time of each rendered frame.
				kissingTime -= Time.deltaTime;
				int seconds = (int) kissingTime;
				secondss =  seconds.ToString();
				// Pads single digits so the label is two characters wide, e.g. 7.4 seconds left
				// gives "07". The "00" check below fires once less than one second remains,
				// because the int cast truncates toward zero and 0.9 becomes 0.
				if(secondss.Length == 1) secondss = "0"+secondss;
				
				if(secondss == "00")
				{
					audio.Stop();
					taskComplete.SetActive(true);
					isTaskComplete = true;
					detected = false;
				}
				
			}
			
			
			// A release before completion undoes the hold: the animation flag is cleared and the
			// full 10 seconds are restored.
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && !isTaskComplete && detected)
			{
				
				audio.Stop();
				coupleAnimator.SetBool("kissingOn",false);
				startTime = 0.0f;
				kissingTime = 10.0f;
				detected = false;
				
			}
		}
		if(isTaskComplete)
		{
			TaskLoading.isThisTaskComplete[taskNo] = true;		
			if(destroyTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy(parent);
			}
			destroyTime = destroyTime + Time.deltaTime;
		}
		
	}
	
	void soundPlay()
	{
		if(AppController.isSound && !audio.isPlaying)   audio.Play(); 
	}
	
}
