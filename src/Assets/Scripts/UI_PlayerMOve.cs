/*
 * Animated character-select menu. RotateLeft and RotateRight change iPlayerSelected within 0 to 7,
 * swap the name sprite, hide both arrow buttons and raise a slide flag. Update then moves all
 * eight previews 0.1 along z per frame for 100 frames, 10 units in total, and shows the buttons
 * again. The button pointing past either end of the range stays hidden. StartGame saves the choice
 * and loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_PlayerMOve : MonoBehaviour
{
    public GameObject[] objPlayers;
    public int iPlayerSelected;
    private Vector3 playerPos;
    public Sprite[] BtnSprites;
    private Image m_ImageBtn;
    public GameObject objPlayerName;
    public bool bLeftRot;
    public bool bRightRot;
    /// <summary>
    /// Counts frames of the current slide. It is reset to 0 on each accepted press.
    /// </summary>
    private int iCount;
    public GameObject objBtnLeft;
    public GameObject objBtnRight;


    void Start()
    {
        // Starts at index 4, and BtnSprites needs entries up to index 7.
        iPlayerSelected = 4;
        m_ImageBtn = objPlayerName.GetComponent<Image>();
        m_ImageBtn.sprite = BtnSprites[iPlayerSelected];

        bLeftRot = false;
        bRightRot = false;
}

    void Update()
    {
        if (bLeftRot == true)
        {
            for (int i = 0; i < 8; i++)
            {
                playerPos = objPlayers[i].transform.position;
                playerPos.z = playerPos.z - 0.1f;
                objPlayers[i].transform.position = playerPos;
            }
            // The count is in frames, not time, so a slide lasts 100 frames: about 1.7 seconds at
            // 60 fps, and longer at lower rates.
            iCount++;
            if (iCount >= 100)
            {
                // The buttons reappear only here, so no new press can begin while a slide is
                // moving.
                bLeftRot = false;
                objBtnLeft.SetActive(true);
                objBtnRight.SetActive(true);
            }
        }

        if (bRightRot == true)
        {
            for (int i = 0; i < 8; i++)
            {
                playerPos = objPlayers[i].transform.position;
                playerPos.z = playerPos.z + 0.1f;
                objPlayers[i].transform.position = playerPos;
            }
            iCount++;
            if (iCount >= 100)
            {
                bRightRot = false;
                objBtnLeft.SetActive(true);
                objBtnRight.SetActive(true);
            }
        }

        // Runs after the re-enable above in the same frame, so an end-of-range button is hidden
        // again before it is drawn.
        if (iPlayerSelected == 7)
        {
            objBtnLeft.SetActive(false);
        }
        if (iPlayerSelected == 0)
        {
            objBtnRight.SetActive(false);
        }
    }

    public void RotateLeft()
    {
        if (iPlayerSelected < 7)
        {
            bLeftRot = true;

            iPlayerSelected++;
            // The index and sprite change at once; only the preview movement is spread over
            // frames.
            iCount = 0;
            m_ImageBtn.sprite = BtnSprites[iPlayerSelected];

            // Hiding both buttons blocks further presses until Update finishes the slide.
            objBtnLeft.SetActive(false);
            objBtnRight.SetActive(false);
        }
    }
    public void RotateRight()
    {
        if (iPlayerSelected > 0)
        {
            bRightRot = true;

            iPlayerSelected--;
            iCount = 0;
            m_ImageBtn.sprite = BtnSprites[iPlayerSelected];

            objBtnLeft.SetActive(false);
            objBtnRight.SetActive(false);
        }
    }
    public void StartGame()
    {
        PlayerPrefs.SetInt("PlayerSelected", iPlayerSelected);
        SceneManager.LoadScene(1);
    }

}
