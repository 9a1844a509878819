/*
 * Makes one flower petal tappable: a tap hides the hint hand and fires the petal's "on" trigger,
 * and isPetelAnimStart records this petal by petelNumber in the shared FlowerTaskComplete.Petel
 * array.
 */
using UnityEngine;

public class FlowerPetel : MonoBehaviour {
	
	public GameObject hand;

	private Animator petelAnimator;
	private Vector3 handInitioalPosition;
	public int petelNumber;

	void Awake()
	{
		petelAnimator = GetComponent<Animator>();
		handInitioalPosition = hand.transform.position;
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D(collider2D) && !MamEntry.isGameOver && !GameplayEscape.isQuitDialog )
		{
			Utility.SoundPollInitCall();
			
			petelAnimator.SetTrigger("on");
			hand.SetActive(false);
		}
	}

	void isPetelAnimStart()
	{
		FlowerTaskComplete.Petel[petelNumber] = true;
	}
}
