/*
 * Trigger volume that moves any collider tagged Player to objRebornPoint's position when it
 * enters. Its rotation and velocity are left as they were.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Reborn : MonoBehaviour
{
    public GameObject objRebornPoint;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
            other.transform.position = objRebornPoint.transform.position;
    }
}
