/*
 * Lap timer driven by trigger entries. The first CheckPoint1 entry starts the clock. A later
 * CheckPoint1 entry, made when exactly two checkpoint entries have been counted, stops it. While
 * running, Update shows the elapsed whole seconds, and the last value stays shown after the stop.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TimerStartEnd : MonoBehaviour
{
    public bool bStart;
    public float fStartTime;
    public float fDurationTime;
    public Text txtTimer;
    public int iCount;

    void Start()
    {
        bStart = false;
        txtTimer.text = "0";
        iCount = 0;
    }

    void Update()
    {
        if (bStart == true)
        {
            fDurationTime = Time.time - fStartTime;
            txtTimer.text = "" + Mathf.FloorToInt(fDurationTime);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "CheckPoint1")
        {
            // iCount counts entries of both tags. For example, CheckPoint1 gives 0 (start) then 1,
            // CheckPoint2 gives 2, and the next CheckPoint1 sees 2 and stops. Later entries change
            // nothing.
            if (iCount == 0)
            {
                bStart = true;
                fStartTime = Time.time;
            }
            else if (iCount == 2)
            {
                bStart = false;
            }

            iCount++;
        }

        if (other.tag == "CheckPoint2")
        {
            iCount++;
        }

    }
}
