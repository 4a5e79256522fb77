/*
 * Shows in txtTimer the whole seconds elapsed since this component started, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
{
    public bool bStart;
    public float fStartTime;
    public float fDurationTime;
    public Text txtTimer;

    void Start()
    {
        // bStart is set false and then immediately true, so counting always begins at Start. The
        // "0" text only lasts until the first Update.
        bStart = false;
        txtTimer.text = "0";

        bStart = true;
        fStartTime = Time.time;
    }

    void Update()
    {
        if (bStart == true)
        {
            fDurationTime = Time.time - fStartTime;
            txtTimer.text = "" + Mathf.FloorToInt(fDurationTime);
        }
    }
}
