using UnityEngine;

public class Music : MonoBehaviour {

	public Sprite On,Off;
	private SpriteRenderer sprendrer;

	void Awake () {
	
		sprendrer = GetComponent<SpriteRenderer>();

		// The sprite and playback follow the stored music flag as soon as the object loads.
		if(AppController.IsMusick)
		{
			sprendrer.sprite = On;
			audio.Play();
		}
		else
		{
			sprendrer.sprite = Off;
			audio.Stop();
		}
	
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Clicks are ignored while a dialogue or the quit dialog is open.
		if( !AppController.isDialogue && !EscapeScript.isQuitDialog && !AppController.isDialogue)
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) 
		{		
			// Each press flips the flag, the sprite and playback together, then makes the click
			// call.
			if(AppController.IsMusick)
			{				
				sprendrer.sprite = Off;
				AppController.IsMusick=false;
				audio.Stop();
			}		
			else
			{	
				
				sprendrer.sprite = On;
				AppController.IsMusick = true;
				audio.Play();
			}
			Utility.SoundPollInitCall();
		}
	}
}
