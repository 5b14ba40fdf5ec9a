/*
 * A Unity component that lets the right Touch controller steer this rigidbody each frame. Holding
 * A pulls it toward the hand, holding the index trigger pushes it along the hand's motion for a
 * limited time, and holding the grip near it frees its rotation. Trigger contacts with tagged
 * objects nudge it toward them.
 */
using UnityEngine;

public class Disk : MonoBehaviour
{
    public GameObject playerRightHand;
    public GameObject movePrefab;
    public float moveSpeed = 5.0f;
    public float minDistanceToHand = 0.3f;
    public float maxMoveTime = 1.0f;
    private bool hasStartedPulling = false;
    private bool playedAudio = false;
    /// <summary>
    /// Marks that the current index-trigger hold has already run its setup frame.
    /// </summary>
    private bool hasPressedButton = false;
    private GameObject moveObject;
    private GameObject moveObject2;
    private float currentMoveTime;
    private Vector3 startVector;
    private Vector3 startVelocity;
    public Vector3 anziehend;



    // Use this for initialization
    void Start()
    {
	}

    // Update is called once per frame
    void Update()
    {



        if (OVRInput.Get(OVRInput.RawButton.A, OVRInput.Controller.Touch))
        {
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            // Each frame covers 10% of the remaining gap, so the approach slows near the hand. For
            // example, a 1 m gap becomes 0.9 m, then 0.81 m.
            transform.position = Vector3.Lerp(transform.position, playerRightHand.transform.position, 0.1f);
            // playedAudio is cleared only when A is released, so the sound plays once per hold.
            if (!playedAudio)
            {
                playedAudio = true;
                GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            playedAudio = false;

        }



        if (OVRInput.Get(OVRInput.Axis1D.SecondaryIndexTrigger, OVRInput.Controller.Touch) > 0.0)
        {
            if (!hasPressedButton)
            {
                // Captured once per hold. Later frames measure the hand's direction relative to
                // this point.
                startVector = playerRightHand.transform.position;
                startVelocity = GetComponent<Rigidbody>().velocity;
                hasPressedButton = true;
                currentMoveTime = 0.0f;
                moveObject = Instantiate(movePrefab, GameObject.FindGameObjectWithTag("World").transform);
                moveObject.transform.position = startVector;
                moveObject2 = Instantiate(movePrefab, GameObject.FindGameObjectWithTag("World").transform);
                moveObject2.transform.position = startVector;
            }
            else
            {
                // After maxMoveTime seconds of holding, the push stops until the trigger is
                // released and pressed again.
                if (currentMoveTime < maxMoveTime)
                {
                    currentMoveTime += Time.deltaTime;

                    Vector3 targetDir = playerRightHand.transform.position - startVector;
                    // Normalizing keeps the push at moveSpeed however far the hand moved. If the
                    // hand has not moved, the target is just startVelocity.
                    targetDir = targetDir.normalized;
                    moveObject2.transform.position = playerRightHand.transform.position;
                    GetComponent<Rigidbody>().velocity = Vector3.Lerp(GetComponent<Rigidbody>().velocity, startVelocity + (targetDir * moveSpeed), 0.1f);
                }
            }
        }
        else
        {
            hasPressedButton = false;
            // Only moveObject is checked because both markers are created together.
            if (moveObject != null)
            {
                Destroy(moveObject);
                Destroy(moveObject2);
            }
        }

        if (OVRInput.Get(OVRInput.Axis1D.SecondaryHandTrigger, OVRInput.Controller.Touch) > 0.0)
        {
            float distance = Vector3.Distance(transform.position, playerRightHand.transform.position);
            if (distance <= minDistanceToHand)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            }
        }
        else
        {
            // Outside a grip hold, only Y rotation stays free. A grip held away from the hand
            // leaves the constraints unchanged.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        }


    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Gegner") || col.gameObject.CompareTag("Ziel"))
        {
            anziehend = col.transform.position - transform.position;
            // The pull grows with distance, since the offset is not normalized.
            GetComponent<Rigidbody>().AddForce(anziehend * 0.05f);
            GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f)));
        }
    }

}
