/*
 * Character-select menu. RotateLeft and RotateRight step iPlayerSelected within 0 to 7, swap the
 * name button's sprite, and shift all eight preview objects 10 units along z. StartGame saves the
 * index under PlayerSelected and loads scene 1, where the spawners read it back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI : MonoBehaviour
{
    public GameObject[] objPlayers;
    public int iPlayerSelected;
    private Vector3 playerPos;
    public Sprite[] BtnSprites;
    private Image m_ImageBtn;
    public GameObject objPlayerName;

    void Start()
    {
        // Selection starts at index 4. BtnSprites needs eight entries because indices up to 7 are
        // used.
        iPlayerSelected = 4;
        m_ImageBtn = objPlayerName.GetComponent<Image>();
        m_ImageBtn.sprite = BtnSprites[iPlayerSelected];
    }

    void Update()
    {
        
    }

    public void RotateLeft()
    {
        // Both the cap at 7 and the loop bound of 8 require at least eight objPlayers. A left step
        // moves every preview by −10 z, and a right step undoes it with +10.
        if (iPlayerSelected < 7)
        {
            iPlayerSelected++;
            m_ImageBtn.sprite = BtnSprites[iPlayerSelected];
            for (int i=0; i < 8; i++)
            {
                playerPos = objPlayers[i].transform.position;
                playerPos.z = playerPos.z - 10;
                objPlayers[i].transform.position = playerPos;
            }
        }
    }
    public void RotateRight()
    {
        if (iPlayerSelected > 0)
        {
            iPlayerSelected--;
            m_ImageBtn.sprite = BtnSprites[iPlayerSelected];
            for (int i = 0; i < 8; i++)
            {
                playerPos = objPlayers[i].transform.position;
                playerPos.z = playerPos.z + 10;
                objPlayers[i].transform.position = playerPos;
            }
        }
    }
    public void StartGame()
    {
        PlayerPrefs.SetInt("PlayerSelected", iPlayerSelected);
        SceneManager.LoadScene(1);
    }

}
