/*
 * Detects a touch that begins on this object's collider and then passes over destinationObj's
 * collider, and reports success in the static isThisPartComplete that BoatMaking reads. The object
 * itself does not move. Only the drag path is tested.
 */
using UnityEngine;

public class MakingPart0 : MonoBehaviour {

    /// <summary>
    /// Static, so every instance shares it; once set it stays true until the next OnEnable.
    /// </summary>
    public static bool isThisPartComplete = false;
    bool detected;

    public GameObject hand;
    public GameObject destinationObj;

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
                // Only a touch that begins on this collider arms the drag. OverlapPoint returns a
                // single collider, so the test fails if it reports some other collider at that
                // point.
                if (this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
					hand.SetActive (false);
                    detected = true;
                }
            }

            if (detected == true)
            {
                if (destinationObj.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
                    isThisPartComplete = true;
                }
            }

            // On release the hint hand comes back only if the drag never reached the destination.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
            {
                if (isThisPartComplete == false)
                {
					hand.SetActive (true);
                }
                detected = false;
            }
        }
    }
}
