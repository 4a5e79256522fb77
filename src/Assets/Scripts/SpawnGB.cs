/*
 * On start, spawns the prefab at the index saved under PlayerSelected at spawnPoint. BackHome
 * loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpawnGB : MonoBehaviour
{
    public GameObject gbPlayer;
    public GameObject[] pfPlayers;
    public Transform spawnPoint;
    public int iPlayer;
    

    void Start()
    {
        iPlayer = PlayerPrefs.GetInt("PlayerSelected");
        gbPlayer = Instantiate(pfPlayers[iPlayer], spawnPoint.position, spawnPoint.rotation);
    }

    void Update()
    {
        
    }

    public void BackHome()
    {
        SceneManager.LoadScene(0);
    }
}
