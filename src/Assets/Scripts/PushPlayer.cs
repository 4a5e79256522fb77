/*
 * Each Up Arrow press gives the Rigidbody one forward push. Each Right Arrow press rolls the
 * object one degree about z.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PushPlayer : MonoBehaviour
{
    public int iPushForce = 10;
    private Vector3 currentEulerAngles;
    private float fInclination;
    private Rigidbody rb;

    void Start()
    {
        currentEulerAngles = transform.eulerAngles;
        rb = GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            rb.AddForce(transform.forward * iPushForce);
        }

        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            currentEulerAngles = currentEulerAngles + new Vector3(0,0,-1);
            Debug.Log(currentEulerAngles);
        }

        // The cached angles are written every frame, so any rotation from physics is overridden
        // and only key presses change orientation.
        transform.eulerAngles = currentEulerAngles;
    }
}
