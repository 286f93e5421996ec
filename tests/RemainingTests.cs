/*
 * Tests the troll's walk, die and kick commands by feeding Update elapsed seconds to each, on a
 * bare Troll object, and reading its position and Animator flags; CommandComplete and
 * HandleMessage show when a command ends. Also checks which difficulty each troll type gets and
 * that skipping the credits returns to the level select.
 */
using UnityEngine;
using Xunit;

public class RemainingTests : GameTest
{
    private readonly GameObject m_pTroll;

    public RemainingTests()
    {
        m_pTroll = new GameObject("Troll", typeof(Animator));
    }

    private Animator Anim { get { return m_pTroll.GetComponent<Animator>(); } }

    [Fact]
    public void WalkCommandReachesItsPositionAndCompletes()
    {
        bool bComplete = false;
        TrollWalkCommand pWalk = new TrollWalkCommand(Anim, m_pTroll.transform, TrollPosition.CastleBottom);
        pWalk.CommandComplete += () => bComplete = true;

        // One second leaves the walk under way; three in all reach CastleBottom at (7.5, -1.5) and
        // end it.
        pWalk.Update(1f);
        Assert.False(bComplete);
        Assert.True(Anim.GetBool("bWalk"));

        pWalk.Update(2f);
        Assert.True(bComplete);
        Assert.Equal(new Vector2(7.5f, -1.5f), (Vector2)m_pTroll.transform.position);
        Assert.False(Anim.GetBool("bWalk"));
    }

    [Fact]
    public void DyingTrollWalksOffThenStartsItsDeathAnimation()
    {
        TrollDieCommand pDie = new TrollDieCommand(Anim, m_pTroll.transform);

        // After two seconds the troll is still walking off; only on reaching the off-screen
        // position is bDead set and bWalk cleared.
        pDie.Update(2f);
        Assert.False(Anim.GetBool("bDead"));

        pDie.Update(2f);
        Assert.Equal(TrollPositions.POSITIONS[(int)TrollPosition.OFF_SCREEN], (Vector2)m_pTroll.transform.position);
        Assert.True(Anim.GetBool("bDead"));
        Assert.False(Anim.GetBool("bWalk"));
    }

    [Fact]
    public void KickCommandWalksToTheKickingSpotThenKicksUntilTheAnimationEnds()
    {
        LoadSaves();
        AddAudioPrefab();
        bool bComplete = false;
        TrollKickCommand pKick = new TrollKickCommand(m_pTroll.transform, Anim);
        pKick.CommandComplete += () => bComplete = true;

        pKick.Update(1f);
        Assert.True(Anim.GetBool("bWalk"));
        Assert.False(Anim.GetBool("bKick"));

        // The kick starts only once the kicking spot (10, 0) is reached.
        pKick.Update(2f);
        Assert.Equal(new Vector2(10f, 0f), (Vector2)m_pTroll.transform.position);
        Assert.True(Anim.GetBool("bKick"));

        // The kick ends only on the animation's completion message, which clears bKick and raises
        // CommandComplete.
        pKick.HandleMessage("AnimationComplete", "");
        Assert.True(bComplete);
        Assert.False(Anim.GetBool("bKick"));
    }

    [Fact]
    public void RegularTrollGetsTheRegularPattern()
    {
        Assert.IsType<TrollRegularDifficulty>(TrollDifficultyResourceLocator.GetDifficulty(TrollController.TrollType.Easy));
        Assert.IsType<TrollDifficultyHard>(TrollDifficultyResourceLocator.GetDifficulty(TrollController.TrollType.Hard));
    }

    [Fact]
    public void CreditsSkipGoesBackToTheLevelSelectWithNoLevelChosen()
    {
        LoadSaves();
        AddLoadingScreenPrefab();
        // Level 49 is chosen first, so the assertion below shows the skip cleared it.
        Singleton<LevelData>.Instance.SetLevelToLoadID(49);
        CreditScreenController pCredits = new GameObject("Credits").AddComponent<CreditScreenController>();
        Engine.Step();

        pCredits.OnSkipClicked();
        Assert.Equal("LevelSelect", LoadedScene());
        Assert.False(Singleton<LevelData>.Instance.HasLevelBeenPlayed());
    }
}
