/*
 * Drives one level button on the level-select map; the button's transform name is its level number
 * as text. Clicking an unlocked button closes any scroll in the sibling Scroll container and opens
 * a new scroll panel at the button's x, filled with the level's title and star goals. The scroll's
 * events feed back here. Play stores the level to load and starts its themed scene. Leaderboard
 * opens a LeaderboardScroll and hides or restores the shop button. The constructor hooks
 * navigation onto the public actions, and Update must run each frame to drive the wiggle and
 * unlock animations.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class LevelSelectButton
{
	/// <summary>
	/// Upper bound on the scroll's x, so scrolls opened near the right end of the map sit no
	/// further right than this.
	/// </summary>
	public const int RIGHT_MOST_SCROLL_POS = 24750;
	
	public Sprite STAR_ACHIEVED;
	public Sprite STAR_NOT_ACHIEVED;

	public Action<GameObject> OnScrollCreated = (GameObject a) => {};
	public Action OnScrollClosing = () => {};
	public Action OnScrollPlayClicked = () => {};
	public Action OnLeaderboardClosed = () => {};
	public Action<int> OnClick = (int a) => {};

	private GameObject m_pScrollPanel;
	private GameObject m_pScrollInstance;
	private int m_iLevelID;
	private AllLevelData.Level m_pLevelInfo;
	private LevelSelectButtonScrollWiggleAnimation m_pWiggleAnim;
	private Transform m_pTransform;
	private LevelSelectButtonAnimation m_pUnlockAnim;
	private Transform m_pLeaderboardContainer;
	private ShopButton m_pShopButton;

	public LevelSelectButton(Transform pTransform, ScrollRect pScrollRect, GameObject pScrollPanel, Transform pLeaderboardContainer)
	{
		m_pTransform = pTransform;
		m_pScrollPanel = pScrollPanel;
		m_pLeaderboardContainer = pLeaderboardContainer;
		// Names are one-based, so a button named "1" is level index 0; a name that is not an
		// integer makes int.Parse throw.
		m_iLevelID = int.Parse(pTransform.name) - 1;
		pTransform.FindChild("ClickArea/Text").GetComponent<Text>().text = pTransform.name;
		m_pLevelInfo = AllLevelData.GetInstance().GetData()[m_iLevelID];
		m_pShopButton = MonoBehaviour.FindObjectOfType<ShopButton>();

        CreateNavigation();

        m_pWiggleAnim = new LevelSelectButtonScrollWiggleAnimation(pTransform,pScrollRect);
        // Update calls m_pUnlockAnim, so an animation must be set before the first Update;
        // starting with the locked animation ensures that.
        SetAnimation(new LevelSelectButtonLockedAnimation(pTransform));
    }

    private void CreateNavigation()
    {
        LevelSelectButtonNavigation pNavigation = new LevelSelectButtonNavigation(m_pTransform);
        OnScrollClosing += pNavigation.OnScrollClosing;
        OnScrollCreated += pNavigation.OnScrollCreated;
        // After a leaderboard closes, navigation is pointed at the scroll that is still open, as
        // if it had just been created; m_pScrollInstance is read when the event fires.
        OnLeaderboardClosed += () => { pNavigation.OnScrollCreated(m_pScrollInstance); };
        OnScrollPlayClicked += pNavigation.OnPlayButtonPressed;
    }

	/// <summary>
	/// Only Unlock calls this, so a locked button has no click listener and opens no scroll.
	/// </summary>
	private void SetUpButtonCallback()
	{
		Button pButton = m_pTransform.FindChild("ClickArea").GetComponent<Button>();
		pButton.onClick.AddListener(()=> 
		{ 
			CreateScroll();
		});
	}

    public void Update()
    {
        m_pWiggleAnim.Update(Time.deltaTime);
        m_pUnlockAnim.Update(Time.deltaTime);
    }

	private void CreateScroll()
	{
		var pScrollContainer = m_pTransform.parent.FindChild("Scroll");

		// Only one scroll stays open: any scroll already in the container is closed before the new
		// one is made.
		if(pScrollContainer.childCount > 0) 
		{	
			CloseScroll(pScrollContainer);
			m_pScrollInstance = null;
		}

		m_pScrollInstance = GameObject.Instantiate(m_pScrollPanel);
		RectTransform pScrollRect = m_pScrollInstance.GetComponent<RectTransform>();
		m_pScrollInstance.transform.SetParent (m_pTransform.parent.FindChild ("Scroll"), false);
		// Example: a button at x 500 puts its scroll at 500, and a button at x 26000 is clamped to
		// 24750.
		pScrollRect.anchoredPosition = new Vector2(GetScrollPosition(m_pTransform.GetComponent<RectTransform>()),0);
		var pScrollController = m_pScrollInstance.GetComponent<ScrollController>();
		pScrollController.SetLevel(m_iLevelID);
		pScrollController.PlayClicked += PlayLevelButtonClicked;
		pScrollController.LeaderboardClicked += LeaderboardButtonClicked;
        pScrollController.OnScrollClosing += OnScrollClosing;
		SetUpScrollTitle();
		SetUpScrollStars();

		OnClick(m_iLevelID);
		Singleton<GameTracker>.Instance.SendEvent("PlayLevelClick",null);

        // Raised last, after title, stars and events are set, so navigation receives a fully built
        // scroll.
        OnScrollCreated(m_pScrollInstance);
	}

	private float GetScrollPosition(RectTransform pScrollRect)
	{
		float fAnchoredPos = pScrollRect.anchoredPosition.x;
		fAnchoredPos = Math.Min(fAnchoredPos,RIGHT_MOST_SCROLL_POS);
		return fAnchoredPos;
	}

	private void CloseScroll(Transform pScrollContainer)
	{
		foreach (Transform pChild in pScrollContainer)
			pChild.GetComponent<ScrollController>().CloseScroll(false);
	}

	private void SetUpScrollStars()
	{
		Transform pStars = m_pScrollInstance.transform.FindChild("Mask/Stars");

		// Exactly three star slots are read, so the level's pSubGoals needs at least three entries
		// or the indexing below throws.
		Transform[] pChildren = new Transform[3];
		pChildren[0] = pStars.FindChild("Star1");
		pChildren[1] = pStars.FindChild("Star2");
		pChildren[2] = pStars.FindChild("Star3");
		
		for(int i = 0; i < pChildren.Length; i++)
		{
			Animator pStarAnim = pChildren[i].FindChild("StarImage").GetComponent<Animator>();
			Text pStarText = pChildren[i].FindChild("StarText").GetComponent<Text>();

			SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
			if(pSave.IsStarAchieved(m_iLevelID,i))
			{
				pStarAnim.Play("SmallStarAchieved");
			}
			else
			{
				pStarAnim.Play("SmallStarNotAchieved");
			}
			
			pStarText.text = m_pLevelInfo.pSubGoals[i].strDescription;
		}
	}

	public void SetUpScrollTitle()
	{
		Text pTextGUI = m_pScrollInstance.transform.FindChild("Mask/Title").GetComponent<Text>();
		pTextGUI.text = m_pLevelInfo.strLevelName;
	}

	public void PlayLevelButtonClicked()
	{
		OnScrollPlayClicked();

		// The level to load uses the level data's own iID, while the theme lookup below uses the
		// index parsed from the name.
		Singleton<LevelData>.Instance.SetLevelToLoadID(m_pLevelInfo.iID);

		AllLevelData.Level pTheme = AllLevelData.GetInstance().GetData()[m_iLevelID];

		// The current background tint is handed to the loading screen, so a GameObject named
		// BackgroundColour must exist.
		Image pImageBackground = GameObject.Find("BackgroundColour").GetComponent<Image>();
		LoadingScreen.StaticSceneLoad(Theme.ThemeSceneNames[(int)pTheme.Theme], pImageBackground.color, LoadingOperations.Game);
	}

	public void LeaderboardButtonClicked()
	{
		LeaderboardScroll pLeaderboardScroll = LeaderboardScrollResourceLocator.GetScroll(m_pLeaderboardContainer);
        pLeaderboardScroll.Create(m_iLevelID);

		// Attached after Create; the in-game variant reads its callback field when the close
		// fires, so this handler still runs. Closing always shows the shop button again.
		pLeaderboardScroll.OnLeaderboardClosed += () => 
		{ 
			OnLeaderboardClosed();
			m_pShopButton.Show(true); 
		};

		if(pLeaderboardScroll.RequiresShopButtonHide())
		{
			m_pShopButton.Show(false);
		}
	}

	/// <summary>
	/// Returns the zero-based index, one less than the number shown on the button.
	/// </summary>
	public int GetLevelNumber()
	{
		return m_iLevelID;
	}
	
	public void SetActive(bool bActive)
	{
		// Only the Button component is toggled, so the button stays visible but ignores clicks.
		m_pTransform.FindChild("ClickArea").GetComponent<Button>().enabled = bActive;
	}

    public void SetAnimation(LevelSelectButtonAnimation pAnim)
    {
        m_pUnlockAnim = pAnim;
        m_pUnlockAnim.SetInitialState();
    }

    public void Unlock()
    {
        SetUpButtonCallback();
    }
}
