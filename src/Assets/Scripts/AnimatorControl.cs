/*
 * Each frame, reads number keys and writes the matching value to the attached Animator's integer
 * parameter "move".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AnimatorControl : MonoBehaviour
{
    private Animator m_Animator;

    void Start()
    {
        m_Animator = gameObject.GetComponent<Animator>();
    }

    void Update()
    {
        // GetKey is true on every frame the key is held. If several keys are held, the later
        // checks win, so 2 overrides 1 and 0.
        if (Input.GetKey("0"))
        {
            m_Animator.SetInteger("move", 0);
        }
            
        if (Input.GetKey("1"))
        {
            m_Animator.SetInteger("move", 1);
        }
           
        if (Input.GetKey("2"))
        {
            m_Animator.SetInteger("move", 2);
        }
            
    }
}
