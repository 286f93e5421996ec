/*
 * Base for the leaderboard paging modes. It owns the Friends, Previous and Next buttons under the
 * given leaderboard root. It keeps their enabled state, the current selection and their explicit
 * navigation links consistent with each other. Subclasses keep their own page offset, raise one of
 * the three request actions when paging, and call ResetButtons and then DisablePrevious or
 * DisableNext when a page arrives. Every enable or disable rebuilds the navigation links, so left
 * and right movement skips disabled buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public abstract class LeaderboardScreenType  
{
    public LeaderboardScreenType(Transform pLeaderboard)
    {
        // These paths must match the leaderboard prefab's hierarchy.
        m_pPreviousButton = pLeaderboard.FindChild("Mask/Background/BottomButtons/Previous").GetComponent<Button>();
        m_pNextButton = pLeaderboard.FindChild("Mask/Background/BottomButtons/Next").GetComponent<Button>();
        m_pFriendsButton = pLeaderboard.FindChild("Mask/Background/BottomButtons/Friends").GetComponent<Button>();
    }

    protected void ResetButtons()
    {
        // Every page starts with both paging buttons enabled; the subclass then disables what the
        // new page rules out.
        m_pPreviousButton.interactable = true;
        m_pNextButton.interactable = true;
        ReconnectNavigation();
    }

    protected void DisablePrevious()
    {
        // Focus moves to Next before Previous becomes non-interactable. When both buttons are
        // disabled, subclasses call this first, so focus goes from Previous to Next and then on to
        // Friends through DisableNext.
        if(IsSelected(m_pPreviousButton.gameObject))
        {
            Select(m_pNextButton.gameObject);
        }
        m_pPreviousButton.interactable = false;
        ReconnectNavigation();
    }

    /// <summary>
    /// Mirror of DisablePrevious: focus moves to Previous, or to Friends if Previous is already
    /// disabled, before Next is disabled.
    /// </summary>
    protected void DisableNext()
    {
        if(IsSelected(m_pNextButton.gameObject))
        {
            Select(m_pPreviousButton.interactable ? m_pPreviousButton.gameObject : m_pFriendsButton.gameObject);
        }
        m_pNextButton.interactable = false;
        ReconnectNavigation();
    }

    private bool IsSelected(GameObject pGO)
    {
        return EventSystem.current.currentSelectedGameObject == pGO;
    }

    private void Select(GameObject pGO)
    {
        EventSystem.current.SetSelectedGameObject(pGO);
    }

    private void ReconnectNavigation()
    {   
        // Starts from the full Friends–Previous–Next chain, then removes links to whichever
        // buttons are disabled.
        ResetNavigationToDefault();
        if(!m_pPreviousButton.interactable && !m_pNextButton.interactable)
        {
            // Both disabled: Friends keeps only its up and left targets, so nothing lies to its
            // right.
            Navigation pNoNavigation = new Navigation();
            pNoNavigation.mode = Navigation.Mode.Explicit;
            pNoNavigation.selectOnUp = m_pFriendsButton.navigation.selectOnUp;
            pNoNavigation.selectOnLeft = m_pFriendsButton.navigation.selectOnLeft;
            m_pFriendsButton.navigation = pNoNavigation;
        }
        else if(!m_pPreviousButton.interactable)
        {
            // Previous disabled: Friends and Next link directly to each other, skipping it.
            Navigation pFriendsNavigation = new Navigation();
            pFriendsNavigation.mode = Navigation.Mode.Explicit;
            pFriendsNavigation.selectOnUp = m_pFriendsButton.navigation.selectOnUp;
            pFriendsNavigation.selectOnLeft = m_pFriendsButton.navigation.selectOnLeft;
            pFriendsNavigation.selectOnRight = m_pNextButton;
            m_pFriendsButton.navigation = pFriendsNavigation;

            Navigation pNextNavigation = new Navigation();
            pNextNavigation.mode = Navigation.Mode.Explicit;
            pNextNavigation.selectOnUp = m_pNextButton.navigation.selectOnUp;
            pNextNavigation.selectOnLeft = m_pFriendsButton;
            m_pNextButton.navigation = pNextNavigation;
        }
        else if(!m_pNextButton.interactable)
        {
            // Next disabled: Previous loses its right link, while Friends still points right to
            // Previous from the default chain.
            Navigation pPreviousNavigation = new Navigation();
            pPreviousNavigation.mode = Navigation.Mode.Explicit;
            pPreviousNavigation.selectOnUp = m_pPreviousButton.navigation.selectOnUp;
            pPreviousNavigation.selectOnLeft = m_pPreviousButton.navigation.selectOnLeft;
            m_pPreviousButton.navigation = pPreviousNavigation;
        }
    }

    private void ResetNavigationToDefault()
    {
        // Rebuilds explicit Friends, Previous and Next links in that left-to-right order. It keeps
        // Friends' up and left targets and the up targets of the other two. Down links are not
        // copied, so they are cleared on each rebuild.
        Navigation pDefaultFriends = new Navigation();
        pDefaultFriends.mode = Navigation.Mode.Explicit;
        pDefaultFriends.selectOnUp = m_pFriendsButton.navigation.selectOnUp;
        pDefaultFriends.selectOnLeft = m_pFriendsButton.navigation.selectOnLeft;
        pDefaultFriends.selectOnRight = m_pPreviousButton;
        m_pFriendsButton.navigation = pDefaultFriends;

        Navigation pDefaultPrevious = new Navigation();
        pDefaultPrevious.mode = Navigation.Mode.Explicit;
        pDefaultPrevious.selectOnUp = m_pPreviousButton.navigation.selectOnUp;
        pDefaultPrevious.selectOnLeft = m_pFriendsButton;
        pDefaultPrevious.selectOnRight = m_pNextButton;
        m_pPreviousButton.navigation = pDefaultPrevious;

        Navigation pDefaultNext = new Navigation();
        pDefaultNext.mode = Navigation.Mode.Explicit;
        pDefaultNext.selectOnUp = m_pNextButton.navigation.selectOnUp;
        pDefaultNext.selectOnLeft = m_pPreviousButton;
        m_pNextButton.navigation = pDefaultNext;
    }

    /// <summary>
    /// Matches on each result's rank, not its list index; the ulong is cast to long, and the int
    /// rank widens to long for the comparison.
    /// </summary>
    protected bool IsPositionInList(List<LeaderboardResult> pResults, ulong iPosition)
    {
        foreach(LeaderboardResult pResult in pResults)
        {
            if(pResult.iPosition == (long)iPosition)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Default no-op lambdas let subclasses Invoke these before anything has subscribed.
    /// </summary>
    public Action<int> GlobalResultsRequest = a => { };
    public Action<int> FriendsResultsRequest = a => { };
    public Action<int> MyScoreResultsRequest = a => { };

    private Button m_pPreviousButton;
    private Button m_pNextButton;
    private Button m_pFriendsButton;

    public abstract void PreviousScoresPressed();
    public abstract void NextScoresPressed();
    public abstract void Refresh();
    public abstract void UpdateEntriesCount(List<LeaderboardResult> pResults);
}
