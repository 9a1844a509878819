/*
 * Uses the same drag test as MakingPart0: a touch that starts on this collider and crosses
 * destinationObj sets the static isThisPartComplete, which BoatMaking reads.
 */
using UnityEngine;

public class MakingPart01 : MonoBehaviour {

    bool detected;

    public GameObject hand;
    public GameObject destinationObj;

    /// <summary>
    /// Shared by all instances; cleared in OnEnable and otherwise only ever set to true.
    /// </summary>
    public static bool isThisPartComplete = false;

    void OnEnable()
    {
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
					hand.SetActive (false);
                    detected = true;
                }
            }

            if (detected == true)
            {
                // Tested on every frame while the drag is armed, so crossing the destination at
                // any moment of the touch counts.
                if (destinationObj.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
                    isThisPartComplete = true;
                }
            }

            // Release only disarms the drag. Unlike MakingPart0, the hint hand stays hidden even
            // if the destination was never reached.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
            {
                detected = false;
            }
        }
    }
}
