/*
 * Runs a four-stage boat-building sequence by checking, every frame, the static isThisPartComplete
 * flags set by MakingPart0, MakingPart01, MakingPart10, MakingPart20, MakingPart30 and
 * MakingPart31. Each stage hides the current boatTask object and hint, shows the next ones, and
 * latches its slot in boatTaskNo so that the switch happens once. After the final stage it sets
 * TaskLoading.isThisTaskComplete[taskNo], shows taskComplete, and destroys parent after about
 * three seconds.
 */
using UnityEngine;

public class BoatMaking : MonoBehaviour
{

	public int taskNo;
    public GameObject[] boatTask;
    public GameObject[] boatTaskHint;
    public GameObject taskComplete;
    public GameObject parent;

    /// <summary>
    /// One latch per stage: slot 0 covers parts 0 and 01, slot 1 part 10, slot 2 part 20, and slot
    /// 3 parts 30 and 31.
    /// </summary>
    bool[] boatTaskNo = new bool[4];
    bool isTaskComplete;
    float startTime;

    void Awake()
    {
        // Clears the shared part flags before any Update here reads them, so a new instance starts
        // at stage zero.
        MakingPart0.isThisPartComplete = false;
        MakingPart01.isThisPartComplete = false;
        MakingPart10.isThisPartComplete = false;
        MakingPart20.isThisPartComplete = false;
        MakingPart30.isThisPartComplete = false;
        MakingPart31.isThisPartComplete = false;

        taskComplete.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            boatTaskNo[i] = false;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
		if (isTaskComplete == true) {
			TaskLoading.isThisTaskComplete [taskNo] = true;
            taskComplete.SetActive(true);
			// The timer is checked before it is advanced, so the first frame after completion only
			// shows the panel.
			if(startTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
			startTime += Time.deltaTime;
		}

        if (MakingPart0.isThisPartComplete == true && boatTaskNo[0] == false)
        {
			boatTaskHint [0].SetActive (false);
            // Stage zero has two steps: part 0 alone only hides the first hint, and the boards
            // switch once part 01 is also done.
            if (MakingPart01.isThisPartComplete == true && boatTaskNo[0] == false)
			{
                boatTask[0].SetActive(false);
				boatTaskHint [1].SetActive (false);
                boatTask[1].SetActive(true);
				boatTaskHint [2].SetActive (true);
                boatTaskNo[0] = true;
            }
        }

        if (MakingPart10.isThisPartComplete == true && boatTaskNo[1] == false)
        {
            boatTask[1].SetActive(false);
			boatTaskHint [2].SetActive (false);
            boatTask[2].SetActive(true);
			boatTaskHint [3].SetActive (true);
            boatTaskNo[1] = true;
        }

        if (MakingPart20.isThisPartComplete == true && boatTaskNo[2] == false)
        {
            boatTask[2].SetActive(false);
			boatTaskHint [3].SetActive (false);
            boatTask[3].SetActive(true);
			// Two hints open together, at indices 4 and 5, one for each of the final stage's two
			// parts.
			boatTaskHint [4].SetActive (true);
			boatTaskHint [5].SetActive (true);
            boatTaskNo[2] = true;
        }

        if (MakingPart30.isThisPartComplete == true && boatTaskNo[3] == false)
        {
			boatTaskHint [4].SetActive (false);
            if (MakingPart31.isThisPartComplete == true && boatTaskNo[3] == false)
            {
                boatTask[3].SetActive(false);
				boatTaskHint [5].SetActive (false);
                boatTask[4].SetActive(true);
                isTaskComplete = true;
                boatTaskNo[3] = true;
            }
        }
    }
}
