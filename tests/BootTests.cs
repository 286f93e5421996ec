using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The boot scene's GlobalSetup and the save slots behind SaveDataManager.
/// </summary>
public class BootTests : GameTest
{
    public BootTests()
    {
        Singleton<GameTracker>.RecreateInstance();
    }

    private static SaveDataManager RecreateSaves()
    {
        Singleton<SaveDataManager>.RecreateInstance();
        SaveDataManager pManager = Singleton<SaveDataManager>.Instance;
        for (int i = 0; i < 60 && !pManager.IsLoaded(); i++)
        {
            Engine.Step();
        }
        Assert.True(pManager.IsLoaded());
        return pManager;
    }

    [Fact]
    public void SaveSlotsKeepCoinsAndStarsPerSlot()
    {
        new GameObject("Persist").AddComponent<CoroutineRunner>();
        SaveData pSave = RecreateSaves().GetCurrentSave();
        pSave.IncrementCoinAndSave(7);
        pSave.UpdateStarsForLevel(3, true, false, true);

        SaveDataManager pManager = RecreateSaves();
        pSave = pManager.GetCurrentSave();
        Assert.Equal(7, pSave.GetCoinAmount());
        Assert.True(pSave.IsStarAchieved(3, 0));
        Assert.False(pSave.IsStarAchieved(3, 1));
        Assert.True(pSave.IsStarAchieved(3, 2));

        pManager.LoadSlotNumber(1);
        pManager = RecreateSaves();
        Assert.Equal(1, pManager.GetCurrentSlotNumber());
        Assert.Equal(0, pManager.GetCurrentSave().GetCoinAmount());
        Assert.Equal(7, pManager.GetAllSaves()[0].GetCoinAmount());
    }

    [Fact]
    public void VersionOneSaveLoads()
    {
        new GameObject("Persist").AddComponent<CoroutineRunner>();
        Directory.CreateDirectory(m_strDataPath);
        File.WriteAllText(Path.Combine(m_strDataPath, "0.xml"),
            "<SaveData><Coins>42</Coins><LevelProgress><Level><ID>0</ID><Stars><One>True</One><Two>False</Two><Three>True</Three></Stars></Level></LevelProgress></SaveData>");

        SaveData pSave = RecreateSaves().GetCurrentSave();
        Assert.Equal(42, pSave.GetCoinAmount());
        Assert.Equal(1, pSave.GetHighestLevelReached());
        Assert.True(pSave.IsStarAchieved(0, 2));
        Assert.False(pSave.IsStarAchieved(0, 1));
    }
}
