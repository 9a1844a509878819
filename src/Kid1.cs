/*
 * Each kid steps through speech bubbles, one per tap. The fourth tap shows the last bubble and the
 * completion object, disables this collider and sets this kid's slot in a static array shared by
 * three kids. When all three slots are true, each kid's Update plays the sound, marks the task and
 * destroys the parent after about three seconds.
 */
using UnityEngine;

public class Kid1 : MonoBehaviour {

	public int taskNo;
	public GameObject[] bubble;
	public GameObject taskComplete;
	private static bool[] isTaskComplete = new bool[3];
	private int click;
	public int kidNo;
	private float startTime;
	public GameObject parent ,hand;
	void OnEnable()
	{
		isTaskComplete[0] = false;
		isTaskComplete[1] = false;
		isTaskComplete[2] = false;
		
	}
	// Use this for initialization
	void Awake () {

		taskComplete.SetActive(false);
	
	}
	
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		if(isTaskComplete[0] && isTaskComplete[1] && isTaskComplete[2])
		{
			if(AppController.isSound && !audio.isPlaying) audio.Play();
			TaskLoading.isThisTaskComplete[taskNo] =true;

			if(startTime > 3.0f)
			{	
				AppController.isTaskOpen = false;
				Destroy(parent);		
			}
			startTime = startTime + Time.deltaTime;
		}



		if(Utility.isClickedUp_2D(collider2D) && !MamEntry.isGameOver  && !GameplayEscape.isQuitDialog)
		{
			Utility.SoundPollInitCall();
			hand.SetActive(false);
			// click walks from 0 to 3, hiding bubble[click] and showing bubble[click+1], so bubble
			// needs at least five entries.
			if(click == 0)
			{
				bubble[0].SetActive(false);
				bubble[1].SetActive(true);
				click++;
		
			}
			else if(click == 1)
			{
				bubble[1].SetActive(false);
				bubble[2].SetActive(true);
				click++;
				
			}
			else if(click == 2)
			{
				bubble[2].SetActive(false);
				bubble[3].SetActive(true);
				click++;
				
			}
			else if(click == 3)
			{
				bubble[3].SetActive(false);
				bubble[4].SetActive(true);
				taskComplete.SetActive(true);
				gameObject.GetComponent<Collider2D>().enabled = false;
				isTaskComplete[kidNo] = true;
				click++;

			}


		}


	}
}
