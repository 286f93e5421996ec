/*
 * Keyboard and controller navigation for the shop screen. OnScrollPopulated links items into an
 * explicit up/down chain with the close button to their right and selects the first item.
 * Selecting an item by navigation records it, scrolls the list to it through a coroutine run on
 * the shop controller, and points the close button back at it. Buy, confirm, cancel, open and
 * close hand focus between list, popup and shop button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ShopMenuNavigation
{
	private const int HALF_SCROLL_HEIGHT = 559;

	private const float SNAP_TO_ITEM_SPEED = 10f;

	private List<ShopItemController> m_pScrollItems;

	private Coroutine m_pTweenToScrollPosCoroutine;

	private Transform m_pShopScreen;

	private MonoBehaviour m_pShopController;

	private Button m_pShopExitButton;

	private SelectableButton m_pShowShopButton;

	private CanvasGroup m_pUIEnabled;

	private GameObject m_pPreviousShopItemSelected;

	public ShopMenuNavigation(Transform pShopScreen, MonoBehaviour pShopController)
	{
		this.m_pShopScreen = pShopScreen;
		this.m_pShopController = pShopController;
		this.m_pShopExitButton = this.m_pShopScreen.FindChild("CloseButton").GetComponent<Button>();
		this.m_pShowShopButton = this.m_pShopScreen.parent.FindChild("ShopButton/ClickArea").GetComponent<SelectableButton>();
		this.m_pUIEnabled = this.m_pShopScreen.GetComponent<CanvasGroup>();
	}

	public void OnScrollPopulated(List<ShopItemController> pScrollItems)
	{
		this.m_pScrollItems = pScrollItems;
		Button pCloseButton = this.m_pShopScreen.FindChild("CloseButton").GetComponent<Button>();
		for (int i = 0; i < pScrollItems.Count; i++)
		{
			Button pItemButton = pScrollItems[i].GetGameObject().GetComponent<Button>();
			Navigation pNavigation = default(Navigation);
			pNavigation.mode = Navigation.Mode.Explicit;
			pNavigation.selectOnRight = pCloseButton;
			if (i > 0)
			{
				pNavigation.selectOnUp = pScrollItems[i - 1].GetGameObject().GetComponent<Button>();
			}
			if (i < pScrollItems.Count - 1)
			{
				pNavigation.selectOnDown = pScrollItems[i + 1].GetGameObject().GetComponent<Button>();
			}
			pItemButton.navigation = pNavigation;
			// Only navigation-driven selection triggers scrolling; selecting an item with the
			// pointer leaves the list where it is.
			pScrollItems[i].GetGameObject().GetComponent<SelectableButton>().OnSelectedViaNavigation += new Action<GameObject>(this.OnScrollItemSelected);
		}
		// With an empty list the close button is selected instead; later calls to
		// ReselectFirstListItem read m_pScrollItems, so this method must run first.
		this.ReselectFirstListItem();
	}

	private IEnumerator ScrollTo(float fPos)
	{
		// The target is the item offset minus half the scroll height; for the first item fPos is
		// 150, so the panel aims for 150 - 559 = -409.
		float fPosToScrollTo = fPos - HALF_SCROLL_HEIGHT;
		ScrollRect pScrollRect = this.m_pShopScreen.FindChild("ItemBackground/ScrollingItems").GetComponent<ScrollRect>();
		// The ScrollRect is disabled while tweening so its own movement does not fight the manual
		// position, and re-enabled when the tween ends.
		pScrollRect.enabled = false;
		RectTransform pScrollRectContents = pScrollRect.transform.FindChild("Panel") as RectTransform;
		while (Mathf.Abs(pScrollRectContents.anchoredPosition.y - fPosToScrollTo) > 10f)
		{
			// Each frame closes deltaTime * 10 of the gap, about a sixth at 60 fps; the loop ends
			// within 10 units or once the ScrollRect reaches either end.
			float fTweenPos = Mathf.Lerp(pScrollRectContents.anchoredPosition.y, fPosToScrollTo, Time.deltaTime * SNAP_TO_ITEM_SPEED);
			pScrollRectContents.anchoredPosition = new Vector2(pScrollRectContents.anchoredPosition.x, fTweenPos);
			if (pScrollRect.normalizedPosition.y <= 0f)
			{
				pScrollRect.normalizedPosition = Vector2.zero;
				break;
			}
			if (pScrollRect.normalizedPosition.y >= 1f)
			{
				pScrollRect.normalizedPosition = Vector2.one;
				break;
			}
			yield return null;
		}
		pScrollRect.enabled = true;
		yield break;
	}

	private void OnScrollItemSelected(GameObject pSelected)
	{
		this.m_pPreviousShopItemSelected = pSelected;
		if (this.m_pTweenToScrollPosCoroutine != null)
		{
			// Stops any running tween first so two scrolls never drive the panel at once.
			this.m_pShopController.StopCoroutine(this.m_pTweenToScrollPosCoroutine);
		}
		int iSelected = 0;
		for (int i = 0; i < this.m_pScrollItems.Count; i++)
		{
			if (this.m_pScrollItems[i].GetGameObject() == pSelected)
			{
				iSelected = i;
				break;
			}
		}
		float fPos = iSelected * ShopController.ITEM_HEIGHT + 150;
		this.m_pTweenToScrollPosCoroutine = this.m_pShopController.StartCoroutine(this.ScrollTo(fPos));
		this.CreateNavigationOnCloseButtonWithItem(pSelected);
	}

	private void CreateNavigationOnCloseButtonWithItem(GameObject pItem)
	{
		Navigation pNavigation = default(Navigation);
		pNavigation.mode = Navigation.Mode.Explicit;
		// Left from the close button returns to the given object, and up goes to the first item
		// when the list has any.
		pNavigation.selectOnLeft = pItem.GetComponent<Button>();
		if (this.m_pScrollItems != null && this.m_pScrollItems.Count > 0)
		{
			pNavigation.selectOnUp = this.m_pScrollItems[0].GetGameObject().GetComponent<Button>();
		}
		this.m_pShopExitButton.navigation = pNavigation;
	}

	public void OnBuyClicked(ConfirmPopupController pPopUp)
	{
		GameObject gameObject = this.m_pShopScreen.FindChild("ItemBackground/ConfirmPopUp/ConfirmButton").gameObject;
		this.CreateNavigationOnCloseButtonWithItem(gameObject);
		// Focus moves to the popup's confirm button; a purchase then refocuses the first item and
		// cancelling returns to the last navigated item.
		EventSystem.current.SetSelectedGameObject(gameObject);
		pPopUp.ConfirmClicked += new Action<AllUpgradeInfo.Upgrade>(this.UpgradePurchased);
		pPopUp.HideClicked += new Action(this.ReselectPreviousItem);
	}

	private void UpgradePurchased(AllUpgradeInfo.Upgrade pUpgrade)
	{
		this.ReselectFirstListItem();
	}

	private void ReselectPreviousItem()
	{
		if (this.m_pPreviousShopItemSelected != null)
		{
			EventSystem.current.SetSelectedGameObject(this.m_pPreviousShopItemSelected);
		}
		else
		{
			this.ReselectFirstListItem();
		}
	}

	private void ReselectFirstListItem()
	{
		if (this.m_pScrollItems.Count > 0)
		{
			EventSystem.current.SetSelectedGameObject(this.m_pScrollItems[0].GetGameObject());
		}
		else
		{
			EventSystem.current.SetSelectedGameObject(this.m_pShopScreen.FindChild("CloseButton").gameObject);
		}
	}

	public void OnCloseClicked()
	{
		this.m_pUIEnabled.blocksRaycasts = false;
		// Re-enabled before being selected, so its OnEnable runs while it is not yet current and
		// the highlight comes from OnSelect instead.
		this.m_pShowShopButton.enabled = true;
		EventSystem.current.SetSelectedGameObject(this.m_pShopScreen.parent.FindChild("ShopButton/ClickArea").gameObject);
	}

	public void OnOpenClicked()
	{
		this.m_pUIEnabled.blocksRaycasts = true;
		this.m_pShowShopButton.enabled = false;
	}
}
