/*
 * Runs the level-select leaderboard panel. It finds its child UI, shows itself through an
 * Animator, and hands all input and per-frame work to a swappable behaviour object. It starts with
 * a wait-for-setup behaviour. When that reports completion, it is replaced by a regular behaviour
 * for the level set through SetLeaderboardLevel. That behaviour fills the results list through
 * request events. Close plays the hide animation, and OnCloseAnimComplete destroys the panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;

public class LevelSelectLeaderboardScrollController : MonoBehaviour 
{
    /// <summary>
    /// Page size shared with the screen types; a page smaller than this is read as the last one.
    /// </summary>
    public const int SCORES_PER_PAGE = 10;
    public Action OnClosed = () => { };

    private Transform       m_pResultsContainer;
    private int             m_iLevel;
    private Animator        m_pAnim;
    private GameObject      m_pResultPrefab;
    private GameObject      m_pNoScores;
    private LeaderboardBehaviour m_pCurrentBehaviour;
    private Text m_pTitle;
   

	void Start() 
    {
        m_pResultsContainer = transform.FindChild("Mask/Background/Results");
        m_pNoScores = transform.FindChild("Mask/NoScores").gameObject;
        m_pResultPrefab = Resources.Load<GameObject>("LeaderboardResult");
        m_pTitle = transform.FindChild("Mask/Title").GetComponent<Text>();

        m_pAnim = GetComponent<Animator>();

        // Handlers are wired inside SetBehaviour, so this behaviour can already clear, fill or
        // retitle the panel during its Init.
        SetBehaviour(new LeaderboardWaitForSetupBehaviour(transform));

        StartCoroutine(SelectFirstButton());
        
        Show();
	}

    private IEnumerator SelectFirstButton()
    {
        // Selection is made at the end of the frame after Start, so AllTime starts focused for
        // keyboard or gamepad input.
        yield return new WaitForEndOfFrame();
        EventSystem.current.SetSelectedGameObject(transform.FindChild("Mask/Background/BottomButtons/AllTime").gameObject);
    }

    /// <summary>
    /// Tears down the active behaviour together with the panel.
    /// </summary>
    void OnDestroy()
    {
        m_pCurrentBehaviour.OnDestroy();
    }


    void Update()
    {
        m_pCurrentBehaviour.Update();
    }

    public void SetLeaderboardLevel(int iLevel)
    {
        m_iLevel = iLevel;
    }


    private void AddScoreToLeaderboard(LeaderboardResult pResult)
    {
        GameObject pResultObject = Instantiate(m_pResultPrefab) as GameObject;

        Text pPosition = pResultObject.transform.FindChild("Rank").GetComponent<Text>();
        Text pPlayer = pResultObject.transform.FindChild("User").GetComponent<Text>();
        Text pScore = pResultObject.transform.FindChild("Time").GetComponent<Text>();

        pPosition.text = pResult.iPosition.ToString();
        pPlayer.text = pResult.strPlayer;

        // Scores are held in milliseconds: 12345 becomes 12.345, which shows as "12.3 s".
        float fScore = pResult.iScore / 1000.0f;
        string strScore = fScore.ToString("0.0") + " s"; //convert to seconds
        pScore.text = strScore;

        // The player's own row is recoloured white; other rows keep the prefab's colours.
        if(pResult.bIsPlayer)
        {
            pPosition.color = Color.white;
            pPlayer.color = Color.white;
            pScore.color = Color.white;
        }

        // Passing false keeps the prefab's local layout inside the results container instead of
        // its world position.
        pResultObject.transform.SetParent(m_pResultsContainer, false);
    }

    private void ClearLeaderboard()
    {
        // Also hides the no-scores message, so a page that does arrive isn't shown beneath it.
        HideNoScoresText();
        foreach(Transform pTransform in m_pResultsContainer)
        {
            // Destroy takes effect after the current frame's update, so removing children while
            // iterating the transform does not disturb the loop.
            Destroy(pTransform.gameObject);
        }
    }

    private void Show()
    {
        m_pAnim.SetBool("bShow", true);
    }

    public void Close()
    {
        // Only starts the hide animation and notifies OnClosed; the object itself is destroyed
        // later, in OnCloseAnimComplete.
        m_pAnim.SetBool("bShow", false);
        OnClosed.Invoke();
    }

    public void NextScoresPressed()
    {
        m_pCurrentBehaviour.NextScoresPressed();
    }

    public void PreviousScoresPressed()
    {
        m_pCurrentBehaviour.PreviousScoresPressed();
    }

    public void AllTimeScoreClicked()
    {
        m_pCurrentBehaviour.AllTimeScoreClicked();
    }

    public void FriendsScoreClicked()
    {
        m_pCurrentBehaviour.FriendsScoreClicked();
    }

    public void MyScoreClicked()
    {
        m_pCurrentBehaviour.MyScoreClicked();
    }

    private void SetBehaviour(LeaderboardBehaviour pBehaviour)
    {
        if(m_pCurrentBehaviour != null)
        {
            // The outgoing behaviour is torn down before the new one is wired and initialised.
            m_pCurrentBehaviour.OnDestroy();      
        }
        m_pCurrentBehaviour = pBehaviour;
        m_pCurrentBehaviour.ClearLeaderboardRequest += ClearLeaderboard;
        m_pCurrentBehaviour.OnComplete += OnBehaviourComplete;
        m_pCurrentBehaviour.AddToLeaderboardRequest += AddScoreToLeaderboard;
        m_pCurrentBehaviour.ShowNoScoresUIRequest += ShowNoScoresText;
        m_pCurrentBehaviour.SetTitleTextRequest += UpdateTitle;
        // Init runs after all handlers are attached, so anything it requests straight away reaches
        // this controller.
        m_pCurrentBehaviour.Init();
    }

    private void OnBehaviourComplete()
    {
        // Reads m_iLevel at this moment, so SetLeaderboardLevel has to be called before the setup
        // behaviour completes.
        SetBehaviour(new LeaderboardRegularBehaviour(transform, m_iLevel));
    }

    private void ShowNoScoresText()
    {
        m_pNoScores.SetActive(true);
    }

    private void HideNoScoresText()
    {
        m_pNoScores.SetActive(false);
    }

    public void OnCloseAnimComplete()
    {
        // Destroying the panel triggers OnDestroy, which tears down the current behaviour.
        Destroy(gameObject);
    }

    private void UpdateTitle(string strTitle)
    {
        m_pTitle.text = strTitle;
    }

}
