/*
 * Checks three things. GlobalSetup builds the persistent object with its components only once,
 * even when two instances start. SaveDataManager writes coins, stars and the chosen slot so that a
 * fresh load through LoadSaves reads them back slot by slot. A save file in the older XML layout
 * is still read.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The boot scene's GlobalSetup and the save slots behind SaveDataManager.
/// </summary>
public class BootTests : GameTest
{
    public BootTests()
    {
        // Each test gets a new GameTracker instance.
        Singleton<GameTracker>.RecreateInstance();
    }

    [Fact]
    public void GlobalSetupFillsThePersistObjectOnce()
    {
        new GameObject("GlobalSetup").AddComponent<GlobalSetup>();
        // A second GlobalSetup is created on purpose; the asserts below expect neither a second
        // persist object nor a second set of components.
        new GameObject("GlobalSetup").AddComponent<GlobalSetup>();

        GameObject pPersist = GameObject.Find(GlobalSetup.PERSIST_OBJECT);
        string[] pNames = pPersist.GetComponents<Component>().Select(c => c.GetType().Name).ToArray();
        // The order is checked as well as the set, so adding a component to the persist object
        // changes this list.
        Assert.Equal(new[] { "Transform", "TutorialManager", "PlatformInputSwitcher", "CoroutineRunner", "InputManipulationController", "GPGSSocialFeatures", "PlatformEvents" }, pNames);
        Assert.Single(Object.FindObjectsOfType<GameObject>(), o => o.name == GlobalSetup.PERSIST_OBJECT);
    }

    [Fact]
    public void SaveSlotsKeepCoinsAndStarsPerSlot()
    {
        SaveData pSave = LoadSaves().GetCurrentSave();
        pSave.IncrementCoinAndSave(7);
        pSave.UpdateStarsForLevel(3, true, false, true);

        // Loading again reads what the previous SaveDataManager wrote, not the objects still held
        // in memory.
        SaveDataManager pManager = LoadSaves();
        pSave = pManager.GetCurrentSave();
        Assert.Equal(7, pSave.GetCoinAmount());
        Assert.True(pSave.IsStarAchieved(3, 0));
        Assert.False(pSave.IsStarAchieved(3, 1));
        Assert.True(pSave.IsStarAchieved(3, 2));

        // After switching to slot 1, a reload must remember slot 1 as current and find it empty,
        // while slot 0 keeps its 7 coins.
        pManager.LoadSlotNumber(1);
        pManager = LoadSaves();
        Assert.Equal(1, pManager.GetCurrentSlotNumber());
        Assert.Equal(0, pManager.GetCurrentSave().GetCoinAmount());
        Assert.Equal(7, pManager.GetAllSaves()[0].GetCoinAmount());

        pManager.DeleteSlot(1);
        Engine.Run(5);
        pManager.GetCurrentSave().IncrementCoinAndSave(3);
        Engine.Run(5);
        // After slot 1 is deleted, the current save starts from zero coins, so adding 3 reads back
        // as exactly 3.
        Assert.Equal(3, LoadSaves().GetCurrentSave().GetCoinAmount());
    }

    [Fact]
    public void VersionOneSaveLoads()
    {
        Directory.CreateDirectory(m_strDataPath);
        // The file is written by hand as slot 0's file, so the first load has to parse this layout
        // rather than create a new save.
        File.WriteAllText(Path.Combine(m_strDataPath, "0.xml"),
            "<SaveData><Coins>42</Coins><LevelProgress><Level><ID>0</ID><Stars><One>True</One><Two>False</Two><Three>True</Three></Stars></Level></LevelProgress>" +
            "<Scores><ScoreData><LevelID>0</LevelID><Score>12.5</Score></ScoreData></Scores></SaveData>");

        SaveData pSave = LoadSaves().GetCurrentSave();
        Assert.Equal(42, pSave.GetCoinAmount());
        // A single level entry with ID 0 gives a highest level reached of 1.
        Assert.Equal(1, pSave.GetHighestLevelReached());
        Assert.True(pSave.IsStarAchieved(0, 2));
        Assert.False(pSave.IsStarAchieved(0, 1));
        Assert.Equal(12.5f, pSave.GetScore(0));
    }
}
