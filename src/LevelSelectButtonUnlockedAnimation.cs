/*
 * Shows a level-select button as already unlocked. SetInitialState makes the padlock fully
 * transparent and sets the stars to full white, with no animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectButtonUnlockedAnimation : LevelSelectButtonAnimation
{
    public LevelSelectButtonUnlockedAnimation(Transform pButtonTrans)
        : base(pButtonTrans)
    {
    }

    public override void SetInitialState()
    {
        Image pPadlockImage = m_pButtonTrans.FindChild("ClickArea/PadlockContainer/Padlock").GetComponent<Image>();
        pPadlockImage.color = Color.clear;

        Image pStarImage = m_pButtonTrans.FindChild("ClickArea/Stars").GetComponent<Image>();
        pStarImage.color = Color.white;
    }
}
