/*
 * Tracks whether a level scroll is open and moves the event-system selection to match: the
 * scroll's play button when it opens, the sign-post click area when it closes, and nothing once
 * play is pressed. CanReceiveInput reports the open state set by the open and close calls.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

public class LevelSelectButtonNavigation
{
    private bool m_bScrollActive = false;
    private Transform m_pTransform;
    public LevelSelectButtonNavigation(Transform pTransform)
    {
        m_pTransform = pTransform;
    }

    public void OnScrollCreated(GameObject pScroll)
    {
        m_bScrollActive = true;

        GameObject pPlayButton = pScroll.transform.FindChild("Mask/ButtonContainer/PlayButton").gameObject;
        CoroutineRunner.Execute(SelectPlayButton(pPlayButton));
    }

    IEnumerator SelectPlayButton(GameObject pScrollPlayButton)
    {
        // Waiting for the end of the frame makes this selection land after anything else selected
        // earlier in the same frame.
        yield return new WaitForEndOfFrame();
        EventSystem.current.SetSelectedGameObject(pScrollPlayButton);
    }

    public void OnScrollClosing()
    {
        m_bScrollActive = false;

        Transform pLevelSignPosts = m_pTransform.FindChild("ClickArea");
        EventSystem.current.SetSelectedGameObject(pLevelSignPosts.gameObject);
    }

    public void OnPlayButtonPressed()
    {
        EventSystem.current.SetSelectedGameObject(null);
    }

    public bool CanReceiveInput()
    {
        return m_bScrollActive;
    }
}
