using UnityEngine;

public class SoundHandler : MonoBehaviour {

	public Sprite On,Off;
	private SpriteRenderer sprendrer;
	void Start () {
		
		sprendrer = GetComponent<SpriteRenderer>();
		if(AppController.isSound)
		{
			sprendrer.sprite = On;
		}
		else
		{
			sprendrer.sprite = Off;
		}
	}
	// Update is called once per frame
	void Update () {
	
		// Clicks are ignored while a dialogue or the quit dialog is open.
		if( !AppController.isDialogue && !EscapeScript.isQuitDialog && !AppController.isDialogue)
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) 
		{			
			if(AppController.isSound)
			{
				// SoundPollInitCall runs only when switching sound off, before the flag is
				// cleared. Switching sound on is silent.
				Utility.SoundPollInitCall();
				sprendrer.sprite = Off;
				AppController.isSound=false;
			}
			else
			{
				sprendrer.sprite = On;
				AppController.isSound=true;
			}
		}
	}
}
