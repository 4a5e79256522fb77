/*
 * Public actions for UI or event hookups: one quits the application, the other activates the
 * objLogo object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CameraActions : MonoBehaviour
{
    public GameObject objLogo;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void ExitGame()
    {
        Application.Quit();
    }
    public void EnableLog()
    {
        objLogo.SetActive(true);
    }
}
