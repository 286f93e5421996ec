/*
 * Debug panel whose visibility follows the animator's bShow flag. ShowTapped shows it after five
 * taps. Each frame the debug toggle is down, it adds 9999 coins and unlocks every level, and the
 * unlock reloads the LevelSelect scene. The other public methods change the current save through
 * the SaveDataManager singleton or reset achievements on the Persist object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DebugButtons : MonoBehaviour
{
	const int SHOW_ON_X_TAPS = 5;
	
    Animator m_pAnimator = null;

	int m_iTapCount = 0;

    void Start()
    {
        m_pAnimator = GetComponent<Animator>();
    }

    void Update()
    {
        if (InputMapper.DebugToggleDown())
        {
            // Coins are added before the unlock, because the unlock then loads a new scene.
            DebugAddMoney();
            UnlockAllLevels();
        }
    }

    public void ResetSaveClicked()
    {
    }

    public void DebugAddMoney()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        pSave.IncrementCoinAmount(9999);
    }

    public void UnlockAllLevels()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        pSave.DebugUnlockAllLevels();

        // reload to update.
        SceneManager.LoadScene("LevelSelect");
    }

    public void UnlockAllUpgrades()
    {
        // int.Parse throws a FormatException if the field is empty or not a whole number.
        InputField pInputField = transform.FindChild("UnlockAllUpgrades/InputField").GetComponent<InputField>();
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        pSave.DebugUpgradeEverything(int.Parse(pInputField.text));
    }

    public void ResetAchievements()
    {
        SocialFeatures pSocialFeatures = GameObject.Find("Persist").GetComponent<SocialFeatures>();
        pSocialFeatures.ResetAchievements();
    }

	public void ShowTapped()
	{
		m_iTapCount++;

		if (m_iTapCount >= SHOW_ON_X_TAPS)
		{
			Show();
			// The count resets only when the panel is shown and has no timeout, so the fifth and
			// tenth taps each show it.
			m_iTapCount = 0;
		}
	}
	
    public void Show()
    {
        m_pAnimator.SetBool("bShow", true);
    }

    public void Hide()
    {
        m_pAnimator.SetBool("bShow", false);
    }

}
