/*
 * Shows the scroll's LeaderboardButton child and forwards its clicks to OnClick; that child path
 * must exist or construction throws.
 */
using UnityEngine.UI;
using UnityEngine;

public class LevelScrollLeaderboardButtonOn : LevelScrollLeaderboardButton
{
    public LevelScrollLeaderboardButtonOn(Transform pScroll)
    {
        Transform pLeaderboardButton = pScroll.FindChild("Mask/ButtonContainer/LeaderboardButton");
        pLeaderboardButton.gameObject.SetActive(true);
        Button pButton = pLeaderboardButton.GetComponent<Button>();
        pButton.onClick.AddListener(() => { OnClick(); });
    }
}
