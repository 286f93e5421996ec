/*
 * Wraps the player's loading-screen Animator. StartAnimation sets its Fire trigger, and
 * AnimationComplete passes the call on to OnAnimationComplete.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerAnimationsLoadingScreen : MonoBehaviour
{
    private Animator m_pAnim;

    public System.Action OnAnimationComplete = () => { };

    public PlayerAnimationsLoadingScreen()
    {
    }

    private void Start()
    {
        m_pAnim = GetComponent<Animator>();
    }

    public void StartAnimation()
    {
        // The Animator is fetched in Start, so a call made before Start has run does nothing.
        if (m_pAnim != null)
        {
            m_pAnim.SetTrigger("Fire");
        }
    }

    public void AnimationComplete()
    {
        OnAnimationComplete();
    }
}
