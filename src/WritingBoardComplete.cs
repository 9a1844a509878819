/*
 * Completes the writing task once all ten latter flags, set by the WriteOnBoard pieces, are true,
 * then destroys the parent after more than three seconds.
 */
using UnityEngine;

public class WritingBoardComplete : MonoBehaviour {

	public static bool[] latter = new bool[10];
	public int taskNo;
	public GameObject parent;
	public GameObject taskComlete;

	float startTime =0f;

	/// <summary>
	/// Resets the shared flags and the timer each time this object is enabled, so letters from an
	/// earlier run don't count.
	/// </summary>
	void OnEnable(){
		startTime =0f;
		for(int i =0 ; i<10 ; i++){
			latter[i]=false;
		}
	}
	void Awake(){
		taskComlete.SetActive (false);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(latter[0] && latter[1] && latter[2] && latter[3] && latter[4] && latter[5] && latter[6] && latter[7] && latter[8] && latter[9]){
			TaskLoading.isThisTaskComplete[taskNo]=true;
			taskComlete.SetActive(true);
			if(startTime > 3f){
				AppController.isTaskOpen = false;
				Destroy(parent);
			}
			startTime += Time.deltaTime;
		}
	}
}
