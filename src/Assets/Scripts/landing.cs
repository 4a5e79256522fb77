/*
 * OnLand loads the scene at build index 1, the same scene StartGame opens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class landing : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnLand()
    {
        SceneManager.LoadScene(1);
    }
}
