using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Enemy UI bar, from right to left. When it reaches the other side
/// the level is over.
/// </summary>
public class UIEnemyUIBarComponent : UIComponent
{
    private const float MIN_X_ANCHOR    = 0.1f;

    private float                   m_fTimeLevelPlayed;
    private float                   m_fLevelLength;
    private UIComponentBar          m_pBar;

    //Time offset applied to the last enemy creation time
    private const float     ENEMY_OFFSET = 12f;

    /// <summary>
    /// Default constructor
    /// </summary>
    public UIEnemyUIBarComponent()
    {
        m_fTimeLevelPlayed      = 0f;

        SetUpAndEnableUI();

        CalcLengthOfLevel();
    }

    /// <summary>
    /// Prepares the UI used as well as its position parameters.
    /// The anchor positions control the distance the lines have to travel
    /// </summary>
    private void SetUpAndEnableUI()
    {
        GameObject pUICanvas        = GameObject.Find("UI");
        Transform pUIRoot           = pUICanvas.transform.FindChild("UIContainer");

        Transform pEnemyUIBar       = pUIRoot.FindChild("EnemyBar");

        m_pBar                      = new UIComponentBar(pEnemyUIBar, MIN_X_ANCHOR, false);
        m_pBar.SetBarAtPercent(0f);


        //Check the level for the enemy ui component
        AllLevelData.Level pCurrentLevelData   = AllLevelData.GetInstance().GetData()[Singleton<LevelData>.Instance.GetLevelToLoadID()];
        pEnemyUIBar.gameObject.SetActive(pCurrentLevelData.bUINeeded);
    }

    /// <summary>
    /// Calculates the length of the level
    /// </summary>
    private void CalcLengthOfLevel()
    {
        List<LevelData.EnemyData> pEnemyData   = Singleton<LevelData>.Instance.GetCurrentLevel().pEnemies;

        float fMaxAppendTime         = 0f;
        foreach(LevelData.EnemyData pEnemy in pEnemyData)
        {
            // Uses the latest enemy spawn time; an empty list leaves 0.
            if(pEnemy.fCreateTime >= fMaxAppendTime)
            {
                fMaxAppendTime = pEnemy.fCreateTime;
            }
        }

        // 12 seconds are taken off the last spawn, so 72 s gives a 60 s bar; 12 or less gives zero
        // or negative length.
        m_fLevelLength = fMaxAppendTime - ENEMY_OFFSET; 
    }

    /// <summary>
    /// Update, affects the UI bar, which changes its first side until it reaches max
    /// </summary>
    /// <param name="fDelta">Delta time</param>
    public override void Update(float fDelta)
    {
        m_fTimeLevelPlayed      += fDelta;

        // Percentages above 1 are clamped by the bar, so the bar stays full.
        float fPercent = m_fTimeLevelPlayed / m_fLevelLength;

        //Set the bar position to the percent
        m_pBar.SetBarAtPercent(fPercent);
    }
}
