/*
 * Each instance is one button of a four-step ordering puzzle. Clicking it moves the shared eyeball
 * to a fixed spot for its buttonNo and records the choice; a wrong choice shows the message and
 * restarts, and four correct choices complete the task. The click count, recorded order and flags
 * are static, so all buttons share one sequence, and OnEnable on any button resets it.
 */
using UnityEngine;

public class EyeBallMovingButton : MonoBehaviour {

	public int taskNo;
	public int buttonNo;
	public int[] correctOrder;
	public GameObject eyeBall;
	public GameObject taskComplete;
	public GameObject buttonParent;
	public GameObject parent;
	public GameObject message;
	private Animator ButtonParentAnim;
	private Transform eyeBallTransform;
	private static int[] orderFromUser = new int[4];
	private static bool isOrderCorrect = false, isTaskComplete = false;
	private static int clicks = 0;
	private float startTime = 0.0f;
	
	void OnEnable()
	{
		isTaskComplete = false;
		isOrderCorrect = false;
		clicks = 0;
		startTime = 0.0f;
	}
	
	void Awake ()
	{
		ButtonParentAnim = buttonParent.GetComponent<Animator>();
		eyeBallTransform = eyeBall.GetComponent<Transform>();
		taskComplete.SetActive(false);
		message.SetActive(false);
		
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Each button counts the three seconds on its own.
		if(isTaskComplete)
		{
			TaskLoading.isThisTaskComplete[taskNo] = true;
			if(startTime > 3.0f)	
			{
				AppController.isTaskOpen = false;
				Destroy(parent);
			}
			startTime = startTime + Time.deltaTime;
		}
		
		
		if (Utility.isClickedUp_2D(collider2D) && clicks < 4 && !MamEntry.isGameOver && !GameplayEscape.isQuitDialog ) 
		{
			
			Utility.SoundPollInitCall();
			message.SetActive(false);
			
			if(buttonNo == 0)
			{
				eyeBallTransform.position = new Vector3(0.08673856f, 0.1508476f,0.0f);
			}
			else if(buttonNo ==3)
			{
				eyeBallTransform.position = new Vector3(0.08673856f, -0.04915237f,0.0f);
			}
			else if(buttonNo ==1)
			{
				eyeBallTransform.position = new Vector3(0.1867386f, 0.05084763f,0.0f);
			}
			else if(buttonNo ==2)
			{
				eyeBallTransform.position = new Vector3(-0.01326144f, 0.05084763f,0.0f);
			}
			
			orderFromUser[clicks] = buttonNo;
			
			// Each choice is checked at once, so a mistake resets clicks to 0; e.g. with
			// correctOrder {2,0,1,3}, pressing 2, 0 then 3 fails on the third press.
			if(orderFromUser[clicks] != correctOrder[clicks])
			{
				message.SetActive(true);
				clicks = 0;
				ButtonParentAnim.SetTrigger("on");
			}
			else
			{
				clicks++;
			}
			
		}
		
		// Every button runs this check each frame once clicks reaches 4. Since each step was
		// already checked above, the loop here only confirms the order.
		if(clicks == 4)
		{
			isOrderCorrect = true;
			for(int c = 0; c < clicks; c++)
			{
				if(orderFromUser[c] != correctOrder[c])
				{
					isOrderCorrect = false;
				}
			}
			if(isOrderCorrect)
			{
				taskComplete.SetActive(true);
				isTaskComplete = true;
			}
			else
			{
				message.SetActive(true);
				clicks = 0;
				ButtonParentAnim.SetTrigger("on");	
			}
		}
	}
}
