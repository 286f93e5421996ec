using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Screen listing the three save slots; each slot either starts a new game, loads an existing save,
/// or shows the current save without a click action.
/// </summary>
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

    private const int NUM_SLOTS = 3;

    private Transform m_pUI;

    public MainMenuSaveSettingsSlotsScreen(Transform pUI)
    {
        // Every later lookup is relative to the "Mask" child, not the transform passed in.
        m_pUI = pUI.FindChild("Mask");
        SetUpBackCallback();
    }

    private void SetUpBackCallback()
    {
        Button component = m_pUI.FindChild("Background/BackButton").GetComponent<Button>();
        component.onClick.AddListener(delegate
        {
            GoBack();
        });
    }

    public override void Activate()
    {
        m_pUI.gameObject.SetActive(true);
        Transform transform = m_pUI.FindChild("Background/Slots");
        // Slot children are named Save1..Save3 while slot indices are 0..2, so index i maps to
        // "Save" + (i + 1).
        for (int i = 0; i < 3; i++)
        {
            SetUpSlot(transform.FindChild("Save" + (i + 1)), i);
        }
        // Activate runs again on each visit, so every slot is rebuilt from the current save data
        // rather than cached.
        CoroutineRunner.Execute(SelectFirstButton());
    }

    private IEnumerator SelectFirstButton()
    {
        // Waits until the end of the frame, after the slots are activated, before handing Save1 to
        // the event system.
        yield return new WaitForEndOfFrame();
        EventSystem.current.SetSelectedGameObject(m_pUI.FindChild("Background/Slots/Save1/Background").gameObject);
    }

    public override void Deactivate()
    {
        m_pUI.gameObject.SetActive(false);
    }

    private void SetUpSlot(Transform pSlot, int iSlotNum)
    {
        // Assumes GetAllSaves returns at least NUM_SLOTS entries; a shorter list throws here.
        SaveData saveData = Singleton<SaveDataManager>.Instance.GetAllSaves()[iSlotNum];
        Transform transform = pSlot.FindChild("Empty");
        Transform transform2 = pSlot.FindChild("Exists");
        Button component = pSlot.FindChild("Background").GetComponent<Button>();
        transform.gameObject.SetActive(value: false);
        transform2.gameObject.SetActive(value: false);
        // Listeners from the previous Activate are cleared first, otherwise a slot would fire both
        // old and new actions.
        component.onClick.RemoveAllListeners();
        // The current slot is never offered as a new game, even with no progress, so the active
        // save cannot be started over from here.
        if (saveData.HasNoProgress() && Singleton<SaveDataManager>.Instance.GetCurrentSlotNumber() != iSlotNum)
        {
            transform.gameObject.SetActive(value: true);
            component.onClick.AddListener(delegate
            {
                GoToScreen(MainMenuSaveSettings.SaveScreen.NewScreen, iSlotNum);
            });
            return;
        }
        transform2.gameObject.SetActive(value: true);
        Text component2 = transform2.FindChild("StarsAchieved").GetComponent<Text>();
        component2.text = saveData.GetStarsAchieved().ToString();
        Text component3 = transform2.FindChild("Coins").GetComponent<Text>();
        component3.text = saveData.GetCoinAmount().ToString();
        Text component4 = transform2.FindChild("Levels").GetComponent<Text>();
        component4.text = saveData.GetHighestLevelReached().ToString();
        // The current slot is shown in white and gets no click listener, so it cannot be reloaded;
        // other slots are greyed and open the load screen.
        if (Singleton<SaveDataManager>.Instance.GetCurrentSlotNumber() == iSlotNum)
        {
            component2.color = Color.white;
            component3.color = Color.white;
            component4.color = Color.white;
        }
        else
        {
            Color color = new Color(0.197f, 0.197f, 0.197f);
            component2.color = color;
            component3.color = color;
            component4.color = color;
            component.onClick.AddListener(delegate
            {
                GoToScreen(MainMenuSaveSettings.SaveScreen.LoadScreen, iSlotNum);
            });
        }
    }
}
