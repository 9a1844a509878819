/*
 * Watches the fourteen shared petal flags set by the petals; when all are true, it marks the task
 * done, shows the completion object and destroys the parent after just over three seconds.
 */
using UnityEngine;

public class FlowerTaskComplete : MonoBehaviour {

	public static bool[] Petel = new bool[14];
	public int taskNo;
	public GameObject parent;
	public GameObject taskComlete;	
	private float startTime;
	void OnEnable()
	{
		startTime = 0.0f;
		
		// Clears every petal flag so a reopened task starts with no petal picked.
		for(int c = 0 ; c < 14 ; c++)
		{
			Petel[c] = false;
		}
	}
	void Awake()
	{
		taskComlete.SetActive(false);
	}
	// Use this for initialization
	void Start () 
	{		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Petel[0] && Petel[1] && Petel[2] && Petel[3] && Petel[4] && Petel[5] && Petel[6] && Petel[7] && Petel[8] && Petel[9] && Petel[10] && Petel[11] && Petel[12] && Petel[13])

		{
			TaskLoading.isThisTaskComplete[taskNo] =true;
			taskComlete.SetActive(true);

			startTime = startTime + Time.deltaTime;
			if(startTime > 3.0f)	
			{
				AppController.isTaskOpen = false;
				Destroy(parent);		
			}
		}
		
	}
}
