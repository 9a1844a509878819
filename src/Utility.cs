using UnityEngine;

/// <summary>
/// Touch helpers for the scripts. Positions go through Camera.main into world units.
/// </summary>
public class Utility : MonoBehaviour {

	public static bool isTouched(){
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D(int touchNo){
		return Input.GetTouch(touchNo).phase;
	}

	/// <summary>
	/// Touch 0 in world units.
	/// </summary>
	public static Vector2 getPositionVector2(){
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}

	/// <summary>
	/// A touch begins over this collider.
	/// </summary>
	public static bool isClicked_2D(Collider2D collider){
		return isTouchedOver(collider, TouchPhase.Began);
	}

	/// <summary>
	/// A touch ends over this collider.
	/// </summary>
	public static bool isClickedUp_2D(Collider2D collider){
		return isTouchedOver(collider, TouchPhase.Ended);
	}

	static bool isTouchedOver(Collider2D collider, TouchPhase phase){
		for(int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if(touch.phase == phase && collider != null && collider == Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(touch.position)))
				return true;
		}
		return false;
	}

	/// <summary>
	/// Plays the click sound, the AudioSource of the scene's "ClickSound" object, while sound is on.
	/// </summary>
	public static void SoundPollInitCall(){
		GameObject clickSound = GameObject.Find("ClickSound");
		if(AppController.isSound && clickSound)
		{
			clickSound.GetComponent<AudioSource>().Play();
		}
	}
}
