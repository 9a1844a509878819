using UnityEngine;

public class BallAnimEnd : MonoBehaviour {

	/// <summary>
	/// OnEnable clears this shared flag. BaketOnTap waits on it.
	/// </summary>
	public static bool  isAnimEnd = false;

	void OnEnable(){
		isAnimEnd = false;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Marks the ball animation finished.
	/// </summary>
	void atAnimEnd(){
		isAnimEnd = true;
	}
}
