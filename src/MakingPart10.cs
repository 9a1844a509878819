/*
 * Requires a two-leg drag within one touch: it must start on this collider, then cross
 * destinationObj1, then cross destinationObj2. Success sets the static isThisPartComplete, which
 * BoatMaking reads.
 */
using UnityEngine;

public class MakingPart10 : MonoBehaviour {

    bool detected;
    bool detected2;

    public GameObject destinationObj1;
    public GameObject destinationObj2;

    public static bool isThisPartComplete = false;

    void OnEnable()
    {
        // Clears both leg flags as well, so progress from an earlier activation cannot carry over.
        isThisPartComplete = false;
        detected = false;
        detected2 = false;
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
                if (destinationObj1.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
                    detected2 = true;
                }
            }

            // destinationObj2 counts only after destinationObj1 has been crossed. For example, a
            // drag going straight from this object to destinationObj2 leaves detected2 false and
            // sets nothing.
            if (detected2 == true)
            {
                if (destinationObj2.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
                    isThisPartComplete = true;
                }
            }

            // Releasing clears both legs, so a failed path has to be retried from the start.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
            {
                detected = false;
                detected2 = false;
            }
        }
    }
}
