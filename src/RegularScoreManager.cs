/*
 * Keeps an integer score and a combo multiplier. Each hit adds damage times the current
 * multiplier, each kill raises the multiplier by one, and a hit on the castle resets it to 1.
 * Score and combo changes are reported to the StatisticsController on the main camera, and combo
 * changes are announced through two events.
 */
using UnityEngine;

public class RegularScoreManager : ScoreManager
{
    private int m_iScore;
    private int m_iMultiplier;
    private StatisticsController m_pStatistics;

    public System.Action ComboIncrease = new System.Action( () => { } );
    public System.Action ComboLost = new System.Action( () => { } );

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void Start()
    {
        m_iMultiplier = 1;
        m_iScore = 0;
        // A StatisticsController must be on the main camera before any kill or hit is reported.
        m_pStatistics = Camera.main.GetComponent<StatisticsController>();
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public void KillEnemy()
    {
        // Statistics get the new multiplier first, then the combo sound plays, then ComboIncrease
        // fires.
        m_iMultiplier += 1;

        StatisticsDataTypes.ComboReached pComboVal = new StatisticsDataTypes.ComboReached( m_iMultiplier );
        m_pStatistics.UpdateData( pComboVal );

        SceneAudio.GetInstance().PlayAudio( SoundEffectPaths.COMBO_UP );
        ComboIncrease();
    }
    
    //------------------------------------------------
    // 
    //------------------------------------------------
    public override void HitEnemy( int iDamageDone )
    {
        // Example: 10 damage at x1 scores 10, and after a kill, 10 more at x2 brings the total to
        // 30. Statistics receive the running total, not the points for this hit.
        m_iScore += iDamageDone * m_iMultiplier;

        StatisticsDataTypes.ScoreAchieved pScoreVal = new StatisticsDataTypes.ScoreAchieved( m_iScore );
        m_pStatistics.UpdateData( pScoreVal );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public override void HitCastle( int iAttackStrength, string strAttackType, Vector2 pPosition )
    {
        // The attack arguments are not used; any castle hit ends the combo.
        m_iMultiplier = 1;
        ComboLost();
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public override float GetScore()
    {
        return m_iScore;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public int GetMultiplier()
    {
        return m_iMultiplier;
    }
}
