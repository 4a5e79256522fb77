/*
 * On start, instantiates the prefab at the index saved under PlayerSelected, at spawnPoint. Each
 * frame it then keeps this object offset along the spawned player's forward and up, easing its
 * rotation toward the player's.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpawnFollow : MonoBehaviour
{
    public GameObject gbPlayer;
    public GameObject[] pfPlayers;
    public Transform spawnPoint;
    public int iPlayer;

    public Vector3 v3Pos;
    public int iSmooth = 1;

    void Start()
    {
        // GetInt returns 0 when the key was never saved, so the first prefab is used. The index
        // must lie within pfPlayers.
        iPlayer = PlayerPrefs.GetInt("PlayerSelected");
        gbPlayer = Instantiate(pfPlayers[iPlayer], spawnPoint.position, spawnPoint.rotation);
    }

    void Update()
    {
        transform.position = gbPlayer.transform.position + v3Pos.z * gbPlayer.transform.forward + Vector3.up * v3Pos.y;
        transform.rotation = Quaternion.Lerp(transform.rotation, gbPlayer.transform.rotation, Time.deltaTime * iSmooth);
    }
}
