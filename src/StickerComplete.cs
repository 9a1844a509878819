/*
 * Watches the shared sticker flags. When stickers 0 and 1 are placed, it plays its sound (if sound
 * is on) and fires its "on" trigger once. When sticker 2 is placed, it completes the task and
 * destroys the parent after about three seconds.
 */
using UnityEngine;

public class StickerComplete : MonoBehaviour {

	public int taskNo;
	public GameObject parent;
	public GameObject taskComlete;
	public static bool[] sticker = new bool[3];

	bool isFirstpartComplete;
	float startTime =0f;

	void OnEnable(){
		startTime =0f;
		for(int i =0;i <3 ; i++){
			sticker[i]= false;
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
		if(sticker[0] && sticker[1] && isFirstpartComplete == false){
			if(AppController.isSound && !audio.isPlaying){
				audio.Play();
			}
			gameObject.GetComponent<Animator>().SetTrigger("on");
			isFirstpartComplete = true;
		}
		if(sticker[2]){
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
