/*
 * Shows the current save's coin count in the star info panel, reading it from SaveDataManager and
 * rewriting the text every frame, so it stays current without any event wiring.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICoinComponent : UIComponent
{
	private Text m_pCointText;

	public UICoinComponent()
	{
		GameObject pUICanvas	= GameObject.Find("UI");
		Transform pContainer	= pUICanvas.transform.FindChild("UIContainer/StarInfo/StarInfo/Coins");
		m_pCointText            = pContainer.FindChild("CoinText").GetComponent<Text>();
	}

	public override void Update(float fDelta)
	{
		SaveData pSaveData = Singleton<SaveDataManager>.Instance.GetCurrentSave();

		int iCoins = pSaveData.GetCoinAmount();
		m_pCointText.text = iCoins.ToString();
	}
}
