/*
 * Checks that the player taps four lace buttons in the order given by correctOrder. Each button
 * instance writes its buttonNo into the static orderFromUser array at the shared clicks index, so
 * all instances build one sequence. A wrong tap resets progress, shows the message and fires the
 * button parent's "on" trigger. Four correct taps hide the laces and complete the task, and the
 * parent is destroyed after about three seconds.
 */
using UnityEngine;

public class LacesButtons : MonoBehaviour {

	public int taskNo;
	public int buttonNo;
	public int[] correctOrder;
	public GameObject laces;
	public GameObject taskComplete;
	public GameObject buttonParent;
	public GameObject parent;
	public GameObject message;

	/// <summary>
	/// These are static, so every button shares one attempt, and OnEnable on any instance resets
	/// the shared flags and click count.
	/// </summary>
	static int[] orderFromUser = new int[4];
	static bool isOrderCorrect = false;
	static bool isTaskComplete =  false;
	static int clicks = 0;
	float startTime = 0f;
	private Animator ButtonParentAnim;

	void OnEnable(){
		isOrderCorrect = false;
		isTaskComplete =  false;
		clicks = 0;
		startTime =0f;
	}

	void Awake(){
		ButtonParentAnim = buttonParent.GetComponent<Animator>();
		taskComplete.SetActive (false);
		message.SetActive (false);
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (isTaskComplete) {
			TaskLoading.isThisTaskComplete [taskNo] = true;
			if (startTime > 3f) {
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
			startTime += Time.deltaTime;
		}
		if(Utility.isClickedUp_2D(collider2D) && clicks < 4 && !MamEntry.isGameOver &&!GameplayEscape.isQuitDialog){
			Utility.SoundPollInitCall();
			message.SetActive(false);
			orderFromUser[clicks]= buttonNo;
			if(orderFromUser[clicks] != correctOrder[clicks]){
				message.SetActive(true);
			    clicks =0;
				ButtonParentAnim.SetTrigger("on");
			}else{
				clicks++;
			}
		}
		if (clicks == 4) {
			isOrderCorrect = true;
			for(int i = 0 ; i < clicks ; i++){
				if(orderFromUser[i] != correctOrder[i]){
					isOrderCorrect =false;
				}
			}
			if(isOrderCorrect){
				laces.SetActive(false);
				taskComplete.SetActive(true);
				isTaskComplete = true;

			}else{
				message.SetActive(true);
				clicks = 0;
				ButtonParentAnim.SetTrigger("on");
			}
		}
	}
}
