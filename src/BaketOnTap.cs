/*
 * Runs a timed tap task: a tap while the eclips and ball colliders overlap freezes the eclips
 * animation and fires the ball's "on" trigger. Once BallAnimEnd.isAnimEnd is set, the task is
 * marked complete and the parent is destroyed after about three seconds.
 */
using UnityEngine;

public class BaketOnTap : MonoBehaviour {

	public int taskNo;
	public GameObject eclips;
	public GameObject ball;
	public GameObject taskComplete;
	public GameObject parent;
	public GameObject hand;
	float startTime =0f;

	Animator ballAnimator;
	Animator eclipsAnimator;



	void Awake(){
		taskComplete.SetActive (false);
		ballAnimator = ball.GetComponent<Animator> ();
		eclipsAnimator = eclips.GetComponent<Animator> ();
		hand.SetActive (false);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(BallAnimEnd.isAnimEnd){
			TaskLoading.isThisTaskComplete[taskNo]=true;
			taskComplete.SetActive(true);
		   // The check comes before deltaTime is added, so the parent is destroyed on the first
		   // frame after more than 3 seconds have built up.
		   if(startTime > 3f){
				AppController.isTaskOpen = false;
				Destroy(parent);
			}
			startTime += Time.deltaTime;
		}
		if(Utility.isClickedUp_2D(collider2D) && !MamEntry.isGameOver &&!GameplayEscape.isQuitDialog){
			Utility.SoundPollInitCall();
			if(eclips.collider2D.bounds.Intersects(ball.collider2D.bounds)){
				eclipsAnimator.speed =0f;
				ballAnimator.SetTrigger("on");
			}
		}
		if(eclips.collider2D.bounds.Intersects(ball.collider2D.bounds)){
			hand.SetActive(true);
		}else{
			hand.SetActive(false);
		}
	}
}
