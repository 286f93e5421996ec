/*
 * Plays the coin's "AnimOut" state on request and raises AnimOutComplete when AnimOutFinished is
 * called.
 */
using UnityEngine;

public class CoinAnimationController : MonoBehaviour
{
    private Animator m_pAnimator;

    public System.Action AnimOutComplete = delegate { };

    void Start()
    {
        m_pAnimator = GetComponent<Animator>();
    }

    public void PlayAnimOut()
    {
        m_pAnimator.Play("AnimOut");
    }

    public void AnimOutFinished()
    {
        AnimOutComplete();
    }
}
