/*
 * Singleton that owns the three save slots. Once the file IO reports initialised, it reads the
 * current slot number, then loads slots 0, 1 and 2 one after another and marks itself loaded after
 * the last. Every loaded or recreated SaveData sends its RequestSave to the file IO. A per-frame
 * coroutine updates the dialogs and, on frames when none is busy, the file IO. Deleting a slot
 * waits for idle IO and, on success, replaces the slot with fresh data.
 */
using UnityEngine;
using System.Collections;

/*
 * All calls to the save data manager must come after it's done IO initialisation.
 */
public class SaveDataManager : Singleton<SaveDataManager>
{
    private const int SAVE_SLOTS = 3;


    /// <summary>
    /// Indexed by slot number; each entry stays null until its slot has loaded.
    /// </summary>
    private SaveData[] m_pSaves = new SaveData[SAVE_SLOTS];

    private TextFileIO m_pFileIO;
    private FileIODialog m_pIODialogs;
    private bool m_bIsLoaded;

    private int m_iCurrentSlot;

    Coroutine m_pUpdateCoroutine;
    private SlotManagement m_pSlotManagement;

    public SaveDataManager()
    {
        Recreate();
    }

    public IEnumerator WaitForIOInitComplete()
    {
        while (!m_pFileIO.IsInitialised())
        {
            yield return new WaitForEndOfFrame();
        }

        m_iCurrentSlot = GetCurrentSlotNumber();

        LoadSlot(0);
    }

    /// <summary>
    /// File IO work is paused on any frame where a dialog reports busy.
    /// </summary>
    public IEnumerator Update()
    {
        while (true)
        {
            m_pIODialogs.Update();

            if (!m_pIODialogs.IsBusy())
            {
                m_pFileIO.Update();
            }

            yield return new WaitForEndOfFrame();
        }
    }

    private void LoadSlot(int iSlotNum)
    {
        SaveDataLoader cSaveDataLoader = new SaveDataLoader(m_pFileIO);

        cSaveDataLoader.OnLoadError += (iCorruptSlot) => m_pIODialogs.ShowLoadFailedMessage(iCorruptSlot);

        cSaveDataLoader.OnSaveLoaded += (SaveData pSave, int iLoadedSlotNum) => SaveLoaded(pSave, iLoadedSlotNum);

        cSaveDataLoader.LoadSave(iSlotNum);
    }

    /// <summary>
    /// Chains the loads: slot 0 triggers slot 1 and slot 1 triggers slot 2, and only slot 2
    /// (SAVE_SLOTS - 1) sets m_bIsLoaded.
    /// </summary>
    private void SaveLoaded(SaveData pSave, int iSlotNum)
    {
        m_pSaves[iSlotNum] = pSave;

        pSave.RequestSave += OnSaveRequested;

        if (iSlotNum == SAVE_SLOTS - 1)
        {
            m_bIsLoaded = true;
        }
        else
        {
            LoadSlot(iSlotNum + 1);
        }
    }

    private void OnSaveRequested(int iSlotNum, string strData)
    {
        m_pFileIO.SaveString(iSlotNum, strData);
    }

    public bool IsLoaded()
    {
        return m_bIsLoaded;
    }

    /// <summary>
    /// Returns null before the current slot has loaded; the stored slot number must be 0 to 2, or
    /// the array index throws.
    /// </summary>
    public SaveData GetCurrentSave()
    {
        return m_pSaves[m_iCurrentSlot];
    }

    public SaveData[] GetAllSaves()
    {
        return m_pSaves;
    }

    public int GetCurrentSlotNumber()
    {
        return m_pSlotManagement.GetCurrentSlotNumber();
    }

    public void LoadSlotNumber(int iSlotNum)
    {
        m_iCurrentSlot = iSlotNum;
        m_pSlotManagement.LoadSlotNumber(iSlotNum);
    }

    public void DeleteSlot(int iSlotNum)
    {
        CoroutineRunner.Execute(WaitToDeleteSlot(iSlotNum));
    }

    /// <summary>
    /// Both callbacks are subscribed only once the IO is idle, and each handler removes both, so
    /// one delete result is handled exactly once.
    /// </summary>
    private System.Collections.IEnumerator WaitToDeleteSlot(int iSlotNum)
    {
        while (m_pFileIO.IsBusy())
        {
            yield return new WaitForEndOfFrame();
        }

        m_pFileIO.OnDeleteCallback += SlotDeletedCallback;

        m_pFileIO.OnDeleteErrorCallback += SlotDeleteFailCallback;

        m_pFileIO.DeleteFile(iSlotNum);
    }

    private void SlotDeleteFailCallback(int iSlotNum)
    {
        m_pFileIO.OnDeleteCallback -= SlotDeletedCallback;

        m_pFileIO.OnDeleteErrorCallback -= SlotDeleteFailCallback;

        SlotDeleteFail();
    }

    private void SlotDeletedCallback(int iSlotNum)
    {
        m_pFileIO.OnDeleteCallback -= SlotDeletedCallback;

        m_pFileIO.OnDeleteErrorCallback -= SlotDeleteFailCallback;

        // The fresh SaveData needs RequestSave hooked again, or its saves would never reach the
        // file IO.
        m_pSaves[iSlotNum] = new SaveData(iSlotNum);
        m_pSaves[iSlotNum].RequestSave += OnSaveRequested;

        SlotDeleted();
    }

    public System.Action SlotDeleted = () => { };

    public System.Action SlotDeleteFail = () => { };


    /// <summary>
    /// Stops the previous update loop so two never run together, then fetches new IO, dialogs and
    /// slot management and restarts loading from scratch.
    /// </summary>
    public void Recreate()
    {
        if (m_pUpdateCoroutine != null)
        {
            CoroutineRunner.Stop(m_pUpdateCoroutine);
        }

        m_pFileIO = TextFileIOResourceLocator.GetIO();
        // The handler reads m_pIODialogs when a save fails, not now, so the assignment on the next
        // line comes in time.
        m_pFileIO.OnSaveErrorCallback += (int iSlotNum) => m_pIODialogs.ShowSaveFailedMessage(iSlotNum);

        m_pIODialogs = FileDialogResourceLocator.GetDialogs();

        m_pUpdateCoroutine = CoroutineRunner.Execute(Update());

        m_pSlotManagement = SlotManagementResourceLocator.GetSlotManagement(m_pFileIO);

        m_bIsLoaded = false;
        CoroutineRunner.Execute(WaitForIOInitComplete());
    }
}
