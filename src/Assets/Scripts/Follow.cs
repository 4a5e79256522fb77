/*
 * Each frame, places this object at an offset from objTarget and eases its rotation toward the
 * target's rotation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Follow : MonoBehaviour
{
    public GameObject objTarget;
    public Vector3 v3Pos;
    public int iSmooth = 1;

    void Start()
    {
        
    }

    void Update()
    {
        // Only v3Pos.y and v3Pos.z are used. z is measured along the target's forward, so a
        // negative z sits behind it.
        transform.position = objTarget.transform.position + v3Pos.z * objTarget.transform.forward + Vector3.up * v3Pos.y;
        transform.rotation = Quaternion.Lerp(transform.rotation, objTarget.transform.rotation, Time.deltaTime * iSmooth);
    }


    
}
