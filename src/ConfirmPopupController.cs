/*
 * Shows a purchase confirmation popup for one upgrade and reports the player's choice through two
 * delegates. Show stores the upgrade, animates the popup in, greys out the sibling
 * "ScrollingItems" list and lets the popup take clicks. Confirm and Hide raise their delegate and
 * then undo those three changes. Start must run before Show, because it caches the animators,
 * canvas group and visuals helper that Show uses.
 */
using System;
using UnityEngine;

public class ConfirmPopupController : MonoBehaviour 
{
	public GameObject SHOP_ITEM_PROGRESS;

	/// <summary>
	/// Starts as an empty delegate, so invoking it with no subscribers does not throw.
	/// </summary>
	public Action<AllUpgradeInfo.Upgrade> ConfirmClicked = delegate(AllUpgradeInfo.Upgrade a){};

	public Action HideClicked = delegate(){};

	private Animator m_pAnimator;
	private Animator m_pGreyOutAnimator;
	private AllUpgradeInfo.Upgrade m_pUpgradeToBuy;
	private bool m_bShowing;
	private CanvasGroup m_pCanvasGroup;
	private ShopItemConfirmController m_pConfirmVisuals;

	void Start()
	{
		m_pAnimator = GetComponent<Animator>();
		m_pAnimator.SetBool("bShow", false);
		m_pGreyOutAnimator = transform.parent.FindChild("ScrollingItems").GetComponent<Animator>();
		m_pCanvasGroup = GetComponent<CanvasGroup>();
		m_pConfirmVisuals = new ShopItemConfirmController(this.gameObject, SHOP_ITEM_PROGRESS);
	}

	public void Show(AllUpgradeInfo.Upgrade pUpgradeToBuy, Sprite pIcon)
	{
		m_pUpgradeToBuy = pUpgradeToBuy;
		
		m_bShowing = true;
		m_pAnimator.SetBool("bShow", m_bShowing);
		m_pGreyOutAnimator.SetBool("bConfirmActive", m_bShowing);
		m_pCanvasGroup.blocksRaycasts = true;

		m_pConfirmVisuals.ShowUI(pUpgradeToBuy, pIcon);
	}

	public void Hide()
	{
		HideClicked();
		HidePopUp();
	}

	private void HidePopUp()
	{
		m_bShowing = false;
		m_pAnimator.SetBool("bShow", m_bShowing);
		m_pGreyOutAnimator.SetBool("bConfirmActive", m_bShowing);
		m_pCanvasGroup.blocksRaycasts = false;
	}

	public void Confirm()
	{
		// Passes the upgrade stored by the latest Show, and listeners run before the popup starts
		// hiding.
		ConfirmClicked(m_pUpgradeToBuy);
		HidePopUp();
	}

	public bool IsShowing()
	{
		return m_bShowing;
	}
}
