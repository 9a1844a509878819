/*
 * Completes the flower task once all four Vase.flowers flags, set by the Flower objects, are true,
 * then shows taskComlete and destroys the parent after about three seconds.
 */
using UnityEngine;

public class Vase : MonoBehaviour {

	public static bool[] flowers = new bool[4];
	public int taskNo;
	public GameObject parent;
	public GameObject taskComlete;

	float startTime =0f;

	/// <summary>
	/// Clears the shared flags, so a re-enabled task starts empty.
	/// </summary>
	void OnEnable(){
		startTime =0f;
		for(int i =0 ; i<4 ; i++){
			flowers[i]=false;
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
		if(flowers[0] && flowers[1] && flowers[2] && flowers[3]){
			TaskLoading.isThisTaskComplete[taskNo]=true;
			taskComlete.SetActive(true);
			startTime += Time.deltaTime;
			if(startTime > 3f){
				AppController.isTaskOpen = false;
				Destroy(parent);
			}
		}
	}
}
