/*
 * Runs the sharpening step. While Pencil1 or Pencil2 reports being in position, each click on this
 * object plays the sound, swaps between the two handele frames and counts the click. When a click
 * finds clicks at 3 or more, that pencil's sharpened object gets the "on" trigger, the pencil is
 * marked done, its in-position flag is cleared, and the collider of the Pencil entry for the other
 * pencil is enabled again. Once both pencils are done, the task is recorded as complete,
 * taskComplete is shown, and parent is destroyed after about three seconds.
 */
using UnityEngine;

public class SharpnerHandel : MonoBehaviour
{

	public int taskNo;
    private bool isTaskComplete;
    private bool isPencil1TaskComplete;
    private bool isPencil2TaskComplete;

    private Animator ButtonParentAnim;
    public GameObject[] pencilWaste;
    public GameObject[] handele;
    public GameObject[] sharpnerPencil;
    public GameObject[] Pencil;
    public GameObject taskComplete;
    public GameObject parent;
	public GameObject hand;
    /// <summary>
    /// Chooses which handle frame the next click shows. It alternates on every click and is not
    /// reset between pencils.
    /// </summary>
    private bool isClicked;
    private int clicks;
    /// <summary>
    /// Static, so all instances share it; OnEnable sets it back to zero.
    /// </summary>
    private static float startTime = 0;

    void OnEnable()
    {
        clicks = 0;
        startTime = 0;
        isTaskComplete = false;
    }


    // Use this for initialization
    void Awake()
    {
        ButtonParentAnim = GetComponent<Animator>();
        taskComplete.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(isPencil1TaskComplete == true && isPencil2TaskComplete == true)
        {
			TaskLoading.isThisTaskComplete [taskNo] = true;
            taskComplete.SetActive(true);
			if(startTime > 3.0f)
			{
				AppController.isTaskOpen = false;
				Destroy (parent);
			}
			startTime += Time.deltaTime;
		}

        if (Pencil1.isPencil1InPosition && Utility.isClicked_2D(this.collider2D) && clicks < 4 && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false)
        {
            if (AppController.isSound == true)
            {
                if (audio.isPlaying == false)
                {
                    audio.Play();
                }
            }
            // Checked before this click is counted. Trace: clicks go 0 to 1 to 2 to 3 over three
            // clicks. The fourth click sees 3, completes the pencil and resets clicks to 0, and
            // the toggle below still adds one, so the next pencil starts at 1 and needs three
            // clicks.
            if (clicks >= 3)
            {
                audio.Stop();
                sharpnerPencil[0].GetComponent<Animator>().SetTrigger("on");
                isPencil1TaskComplete = true;
                Pencil1.isPencil1InPosition = false;
                // Enables the other Pencil entry's collider again so it can be picked up.
                Pencil[1].GetComponent<Collider2D>().enabled = true;
                clicks = 0;
            }
			hand.SetActive (false);
            if (isClicked == false)
            {
                handele[1].SetActive(false);
                handele[0].SetActive(true);
                clicks += 1;
                isClicked = true;
            }
            else
            {
                // Every second click shows the shavings in pencilWaste[0] and returns the handle
                // to its second frame.
                pencilWaste[0].SetActive(true);
                handele[0].SetActive(false);
                handele[1].SetActive(true);
                clicks += 1;
                isClicked = false;
            }
        }
        if (Pencil2.isPencil2InPosition && Utility.isClicked_2D(this.collider2D) && clicks < 4 && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false)
        {
            if (AppController.isSound == true)
            {
                if (audio.isPlaying == false)
                {
                    audio.Play();
                }
            }
            if (clicks >= 3)
            {
                audio.Stop();
                sharpnerPencil[1].GetComponent<Animator>().SetTrigger("on");
                isPencil2TaskComplete = true;
                Pencil2.isPencil2InPosition = false;
                // Enables the other Pencil entry's collider for this pencil, as the first block
                // does.
                Pencil[0].GetComponent<Collider2D>().enabled = true;
                clicks = 0;
            }
			hand.SetActive (false);
            if (isClicked == false)
            {
                handele[1].SetActive(false);
                handele[0].SetActive(true);
                clicks += 1;
                isClicked = true;
            }
            else
            {
                // For the second pencil the shavings come from pencilWaste[1].
                pencilWaste[1].SetActive(true);
                handele[0].SetActive(false);
                handele[1].SetActive(true);
                clicks += 1;
                isClicked = false;
            }
        }
    }
}
