/*
 * Reports, through the static isThisPartComplete, a touch that starts on this collider and then
 * crosses destinationObj. BoatMaking reads the flag to move from the third board to the fourth.
 */
using UnityEngine;

public class MakingPart20 : MonoBehaviour {

    bool detected;

    public GameObject destinationObj;

    public static bool isThisPartComplete = false;

    void OnEnable()
    {
        // Reset on each enable; during play it is only ever set to true.
        isThisPartComplete = false;
    }

    // Use this for initialization
    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isTouched() && MamEntry.isGameOver == false && GameplayEscape.isQuitDialog == false)
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {
                if (this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
                    detected = true;
                }
            }

            if (detected == true)
            {
                // Checked on every armed frame, so the finger only needs to pass over the
                // destination at some point before lifting.
                if (destinationObj.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
                    isThisPartComplete = true;
                }
            }

            // Lifting the finger disarms the drag; any later touch has to begin on this collider
            // again.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
            {
                detected = false;
            }
        }
    }
}
