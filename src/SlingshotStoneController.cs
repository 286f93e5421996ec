/*
 * Flies a slingshot stone along a direction vector with randomised speed and range, advancing it
 * in FixedUpdate. Start picks a random animation phase, computes velocity and range, and registers
 * the stone for sorting. Fire takes the current position as the launch point. Once the distance
 * from that point exceeds the range, the stone slows to a third of its speed, records a miss and
 * plays its end-of-flight animation.
 */
using UnityEngine;

public class SlingshotStoneController : Weapon
{
    private enum State
    {
        FIRED,
        DROPPING,
        HIT
    }

    private State eState;
    private Vector2 m_pPositionRelativeToPlayer;
    private Vector2 m_pFiredFrom;
    private float m_fFireDistance;
    private Animator m_pAnimator;
    protected WeaponStatisticsData m_pStoneStats;
    private Vector2 m_pVelocity;
    private Vector2 m_pDirection;

    // Use this for initialization
    protected void Start ()
    {
        m_pStoneStats = new WeaponStatisticsData(WeaponTypes.SlingShot);
        m_pAnimator = GetComponent<Animator>();
        // Advancing the animator by a random 0 to 1 s offsets its phase, so stones fired together
        // do not animate in step.
        m_pAnimator.Update(Random.Range(0f, 1f));

        RefreshStatistics();

        SetNightModeIfNeeded();

        LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevelCreator.AddObjectToSortables(this);

        SetAlwaysOnTop(true); 
    }

    /// <summary>
    /// Must be called before Start runs, because RefreshStatistics reads m_pDirection there; an
    /// unset direction is zero, which gives zero velocity.
    /// </summary>
    public void SetDirection(float fYDirection)
    {
        m_pDirection = new Vector2(1f, fYDirection);
    }

    protected void RefreshStatistics()
    {
        // Example: speed 10, direction (1, 0.5) and factor 0.5 give velocity (5, 2.5). Range 8
        // with variance 0.75 gives 6, so the stone drops after about 6 / 5.59 ≈ 1.07 s.
        m_pVelocity = m_pStoneStats.GetValue(WeaponStats.Speed) * m_pDirection * Random.Range(0.5f, 1f);
        float fFireRangeVariance = Random.Range(0.5f, 1f);
        m_fFireDistance = m_pStoneStats.GetValue(WeaponStats.Range) * fFireRangeVariance;
    }

    void FixedUpdate ()
    {

        if (m_bIsPaused == true)
        {
            return;
        }

        if (eState == State.FIRED || eState == State.DROPPING)
        {
            if(eState == State.FIRED)
            {
                m_pPositionRelativeToPlayer += m_pVelocity * Time.deltaTime;

            }   else
            {
                // While dropping, the stone keeps moving along the same direction at a third of
                // its speed.
                m_pPositionRelativeToPlayer += (m_pVelocity / 3f) * Time.deltaTime;
            }

            if (eState == State.FIRED && m_pPositionRelativeToPlayer.magnitude > m_fFireDistance)
            {
                // This check runs only while FIRED, so the miss is recorded once when the range
                // is passed.
                eState = State.DROPPING;
                m_pAnimator.SetBool("bEndOfFlight", true);
                SetAlwaysOnTop(false);

                Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(0, 1));
            }
        }

        // Position is rebuilt from the launch point every step, so a stone in HIT stays where it
        // was struck.
        transform.position = new Vector2(m_pFiredFrom.x + m_pPositionRelativeToPlayer.x, m_pFiredFrom.y + m_pPositionRelativeToPlayer.y);
    }

    public override void Fire(Transform pPlayer, Vector2 pOffset)
    {
        m_pFiredFrom = transform.position;
        UpdateFiredStatistics();
    }

    protected virtual void UpdateFiredStatistics()
    {
        StatisticsDataTypes.WeaponFired tWeaponFired = new StatisticsDataTypes.WeaponFired("Stone", 1, false, false);
        Camera.main.GetComponent<StatisticsController>().UpdateData(tWeaponFired);
    }

    public void FinishFallAnim()
    {
        Destroy(gameObject);
    }

    public override bool CanDamage()
    {
        return eState == State.FIRED || eState == State.DROPPING;
    }

    public override void HitTarget()
    {
        eState = State.HIT;
        m_pAnimator.SetBool("bHit", true);
        SetAlwaysOnTop(false);

        Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(1, 0));
    }

    public override float GetStatistic(WeaponStats eStatType)
    {
        return m_pStoneStats.GetValue(eStatType);
    }

    protected override void SetNightModeIfNeeded()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Transform pSprite = transform.FindChild("SlingShot");
            Material pLightMat = Resources.Load<Material>("SpriteLight");
            pSprite.GetComponent<SpriteRenderer>().material = pLightMat;
        }
    }

    public override Vector2 GetOffsetFromPlayer()
    {
        return new Vector2();
    }
}
