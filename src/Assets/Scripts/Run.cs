/*
 * Drives a Rigidbody with the arrow keys. Up adds forward force on every frame it is held. Left
 * and Right turn the yaw at iTurnForce degrees per second and bank the object about z toward
 * ±iTiltAngle. The bank eases back toward level once both keys are released. Key state is latched
 * into flags on key down and cleared on key up. The combined angles are written to the transform
 * each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Run : MonoBehaviour
{
    public bool bForward;
    public bool bTurnRight;
    public bool bTurnLeft;
    public int iPushForce = 100;
    public int iTurnForce = 50;
    public int iTiltAngle = 30;
    public float fTilt;
    private Vector3 currentEulerAngles;
    private bool bTiltLeft;
    private bool bTiltRight;

    private Rigidbody rb;

    void Start()
    {
        // Caching the placed orientation makes turning accumulate from the scene rotation rather
        // than from zero.
        currentEulerAngles = transform.eulerAngles;
        rb = GetComponent<Rigidbody>();
    }

    void Update()
    {
        //   FORWARD    //
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            bForward = true;
        }

        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            bForward = false;
        }
        if (bForward == true)
        {
            rb.AddForce(transform.forward * iPushForce);
        }


        //   ROTATION   //
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            bTurnRight = true;
            bTiltRight = true;
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            bTurnRight = false;
            bTiltRight = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            bTurnLeft = true;
            bTiltLeft = true;
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            bTurnLeft = false;
            bTiltLeft = false;
        }


        if (bTurnRight == true)
        {
            // Scaled by deltaTime, so iTurnForce 50 turns 50 degrees per second at any frame rate.
            // Holding both arrows cancels out.
            currentEulerAngles = currentEulerAngles + new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }
        if (bTurnLeft == true)
        {
            currentEulerAngles = currentEulerAngles - new Vector3(0, (iTurnForce * Time.deltaTime), 0);
        }


        // TILT //
        if (bTiltLeft == true || bTiltRight == true)
        {
            // Left banks toward positive z and right toward negative z. The limit is checked
            // before the step, so fTilt can pass it by one step, e.g. 29.9 + 30 × 0.016 ≈ 30.4.
            if (bTiltLeft == true && fTilt <= iTiltAngle)
            {
                fTilt = fTilt + iTiltAngle * Time.deltaTime;
            }
            if (bTiltRight == true && fTilt >= iTiltAngle * -1)
            {
                fTilt = fTilt - iTiltAngle * Time.deltaTime;
            }
        }
        else
        {
            // Each frame, fTilt moves a deltaTime fraction of the way to zero. For example, 30 at
            // 60 fps becomes 29.5, which gives an ease-out.
            fTilt = Mathf.Lerp(fTilt, 0, Time.deltaTime);
        }


        // Only z is replaced, so the accumulated yaw is kept while the bank comes solely from
        // fTilt.
        currentEulerAngles.z = fTilt;
        transform.eulerAngles = currentEulerAngles;
    }
}
