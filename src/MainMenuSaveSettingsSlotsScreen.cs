/*
 * Presents three save slots under the "Mask" UI, each either empty (click starts a new save) or
 * filled with stars, coins and highest level (click loads that save). Activate shows the panel,
 * rebuilds every slot from SaveDataManager and then selects the first slot's button at frame end,
 * while Deactivate hides it. Slot clicks reach GoToScreen with the slot index, and the back button
 * calls GoBack.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MainMenuSaveSettingsSlotsScreen : MainMenuSaveSettingsScreen
{
    private class SaveStars
    {
        public int iNumStars;

        public SaveStars(int iNumStars)
        {
            this.iNumStars = iNumStars;
        }
    }

    /// <summary>
    /// Slot objects are named Save1 to Save3, and GetAllSaves must hold at least this many entries
    /// for SetUpSlot's indexing.
    /// </summary>
    private const int NUM_SLOTS = 3;

    private Transform m_pUI;

    public MainMenuSaveSettingsSlotsScreen(Transform pUI)
    {
        m_pUI = pUI.FindChild("Mask");
        SetUpBackCallback();
    }

    private void SetUpBackCallback()
    {
        Button pBackButton = m_pUI.FindChild("Background/BackButton").GetComponent<Button>();
        pBackButton.onClick.AddListener(delegate
        {
            GoBack();
        });
    }

    public override void Activate()
    {
        m_pUI.gameObject.SetActive(true);
        Transform pSlots = m_pUI.FindChild("Background/Slots");
        for (int i = 0; i < NUM_SLOTS; i++)
        {
            SetUpSlot(pSlots.FindChild("Save" + (i + 1)), i);
        }
        CoroutineRunner.Execute(SelectFirstButton());
    }

    private IEnumerator SelectFirstButton()
    {
        // Selection is deferred to the end of the frame instead of being done inside Activate.
        yield return new WaitForEndOfFrame();
        EventSystem.current.SetSelectedGameObject(m_pUI.FindChild("Background/Slots/Save1/Background").gameObject);
    }

    public override void Deactivate()
    {
        m_pUI.gameObject.SetActive(false);
    }

    private void SetUpSlot(Transform pSlot, int iSlotNum)
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetAllSaves()[iSlotNum];
        Transform pEmpty = pSlot.FindChild("Empty");
        Transform pExists = pSlot.FindChild("Exists");
        Button pButton = pSlot.FindChild("Background").GetComponent<Button>();
        pEmpty.gameObject.SetActive(false);
        pExists.gameObject.SetActive(false);
        // Activate can run many times, so old listeners are cleared first; otherwise each visit
        // would add another click handler.
        pButton.onClick.RemoveAllListeners();
        // A slot counts as empty only if it has no progress and is not the current slot, so the
        // current slot always shows its stats, even with no progress.
        if (pSave.HasNoProgress() && Singleton<SaveDataManager>.Instance.GetCurrentSlotNumber() != iSlotNum)
        {
            pEmpty.gameObject.SetActive(true);
            // iSlotNum is this call's own parameter, so each slot's closure keeps its own index.
            pButton.onClick.AddListener(delegate
            {
                GoToScreen(MainMenuSaveSettings.SaveScreen.NewScreen, iSlotNum);
            });
            return;
        }
        pExists.gameObject.SetActive(true);
        Text pStars = pExists.FindChild("StarsAchieved").GetComponent<Text>();
        pStars.text = pSave.GetStarsAchieved().ToString();
        Text pCoins = pExists.FindChild("Coins").GetComponent<Text>();
        pCoins.text = pSave.GetCoinAmount().ToString();
        Text pLevels = pExists.FindChild("Levels").GetComponent<Text>();
        pLevels.text = pSave.GetHighestLevelReached().ToString();
        // The current slot is drawn white and gets no click listener, so clicking it does nothing;
        // other filled slots are greyed and open the load screen.
        if (Singleton<SaveDataManager>.Instance.GetCurrentSlotNumber() == iSlotNum)
        {
            pStars.color = Color.white;
            pCoins.color = Color.white;
            pLevels.color = Color.white;
        }
        else
        {
            Color color = new Color(0.197f, 0.197f, 0.197f);
            pStars.color = color;
            pCoins.color = color;
            pLevels.color = color;
            pButton.onClick.AddListener(delegate
            {
                GoToScreen(MainMenuSaveSettings.SaveScreen.LoadScreen, iSlotNum);
            });
        }
    }
}
