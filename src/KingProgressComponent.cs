using UnityEngine;

/// <summary>
/// This class handles the healthcheck for the King enemy. Changes the patterns of attacks when predefined health
/// point are hit
/// </summary>
public class KingProgressComponent
{
    /// <summary>
    /// The thresholds are fractions of full health; for example, 1000 full health switches out of
    /// the pre-transform pattern below 850.
    /// </summary>
    private const float TRANSFORM_THRESHOLD = 0.85f;    // Percentage of health the king must be for pattern change
    private const float MEDIUM_THRESHOLD = 0.5f;        // Percentage of health the king must be for pattern change
    private const float MEDIUM_SPEED_BOOST = 1.2f;      // Speed at which the king will increase attack speed at
    private const float HARD_THRESHOLD = 0.25f;         // Percentage of health the king must be for pattern change
    private const float HARD_SPEED_BOOST = 1.5f;        // Speed at which the king will increase attack speed at

    private int m_iFullHealth;                      // King's full health
    private Animator m_pAnimator;                   // Reference to Kings animator

    private KingPatternOrderBase m_pCurrentPattern; // Pattern hs enemy is currently following
    private bool m_bKnightsAlive;                   // True if knights are not dead
    private float m_fSpeed;                         // Speed multiplies

    private PersistentSoundEffects m_pCogSound;     // Cog sound sfx

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iFullHealth">The kings full health</param>
    /// <param name="pAnim">King's animator</param>
    /// <param name="pKnightEnemies">The enemy creator for the throne knights</param>
    public KingProgressComponent(int iFullHealth, Animator pAnim, KingEnemyCreatorComponent pKnightEnemies, PersistentSoundEffects pCogSound)
    {
        m_iFullHealth = iFullHealth;
        m_pAnimator = pAnim;
        m_pCogSound = pCogSound;
        pKnightEnemies.OnAllEnemiesDead += AllKnightKilled;         // Setup callback for throne knight death
        m_pCurrentPattern = new KingPatternOrderBeforeTransform();  // Set up pre-transform pattern
        m_bKnightsAlive = true;                                     
        m_fSpeed = 1.0f;
    }

    /// <summary>
    /// Updates component state
    /// </summary>
    /// <param name="iCurrentHealth">The current health of King</param>
    public void Update(int iCurrentHealth)
    {
        // Full health is taken at construction; a zero value would make this division infinite or
        // NaN.
        float fHealthPercent = (float)iCurrentHealth / (float)m_iFullHealth;    // Current health as a percentage
		UpdateSpeed(fHealthPercent);

        if (!m_bKnightsAlive)
	    {
            // The cog sound updates only after the transform, once the knights are dead or the
            // threshold is passed.
            m_pCogSound.Update(1.0f);
	    }

        // Check to see if King has transform yet or not
        if (m_bKnightsAlive)
        {
            // Check to see if King is to be transformed
            if (fHealthPercent < TRANSFORM_THRESHOLD)
            {
                // Falling below the threshold transforms the King even while knights are still
                // alive.
                m_pCurrentPattern = new KingPatternOrderEasy();
                m_bKnightsAlive = false;
            }
        }
        else
        {
            // Check to see if pattern is to be changed
            if (fHealthPercent < HARD_THRESHOLD)
            {
                // A new instance is created only on a tier change, because the activity component
                // restarts on any reference change.
                if (!(m_pCurrentPattern is KingPatternOrderHard))       // Make sure not already using this pattern
                    m_pCurrentPattern = new KingPatternOrderHard();
            }
            else if (fHealthPercent < MEDIUM_THRESHOLD)
            {
                if (!(m_pCurrentPattern is KingPatternOrderMedium))     // Make sure not already using this pattern
                    m_pCurrentPattern = new KingPatternOrderMedium();
            }
            else
            {
                if (!(m_pCurrentPattern is KingPatternOrderEasy))       // Make sure not already using this pattern
                    m_pCurrentPattern = new KingPatternOrderEasy();
            }                
        }        
    }

    /// <summary>
    /// The speed only goes up. Health above the medium threshold keeps the last value, so healing
    /// does not slow the King again.
    /// </summary>
    private void UpdateSpeed(float fHealthPercent)
    {
        // Check if health threshold has been passed
		if (fHealthPercent < HARD_THRESHOLD)
        {
            // At 1.5 the animator and command timing run one and a half times faster; for example,
            // a 1.5 s wait then lasts 1 s.
            m_fSpeed = HARD_SPEED_BOOST;
        }
        else if(fHealthPercent < MEDIUM_THRESHOLD)
        {
            m_fSpeed = MEDIUM_SPEED_BOOST;
        }

        // Set animator speed
        m_pAnimator.speed = m_fSpeed;
    }

    /// <summary>
    /// Gets multiplier for king's speed
    /// </summary>
    /// <returns>Speed</returns>
    public float GetSpeed()
    {
        return m_fSpeed;
    }

    /// <summary>
    /// Gets the current pattern King is on
    /// </summary>
    /// <returns>Pattern</returns>
    public KingPatternOrderBase GetCurrentPattern()
    {
        return m_pCurrentPattern;
    }

    /// <summary>
    /// Callback for when all ThroneKnights are dead
    /// </summary>
    private void AllKnightKilled()
    {
        // This moves straight into the post-transform tiers on the next Update, even when health
        // is above the transform threshold.
        m_bKnightsAlive = false;
    }
}
