/*
 * Flies a crossbow bolt horizontally from its launch point through FIRED, DROPPING and HIT states,
 * with speed and range taken from crossbow statistics at Start. Unlike the arrow, the bolt keeps
 * moving at full speed while dropping and only stops on a hit. Passing the range records a miss
 * and starts the drop animation, a hit records a hit, and the end of the fall animation destroys
 * the object.
 */
using UnityEngine;

public class CrossBowController : Weapon
{
    private enum State
    {
        FIRED,
        DROPPING,
        HIT
    }
    public static readonly Vector2 OFFSET_FROM_PLAYER = new Vector2(0.65f, 0.22f);

    // Use this for initialization
    protected virtual void Start ()
    {
        m_pCrossbowStats = new WeaponStatisticsData(WeaponTypes.CrossBow);

        GameObject pBoltGameObject = transform.FindChild("CrossBow").gameObject;
        m_pCrossbowAnimation = pBoltGameObject.GetComponent<WeaponAnimationController>();
        m_pCrossbowAnimation.FinishFallAnim += FinishFallAnim;

        SetNightModeIfNeeded();
        LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevelCreator.AddObjectToSortables(this);

        SetAlwaysOnTop(true); 
        RefreshStatistics();
    }

    protected void RefreshStatistics()
    {
        m_fSpeed = m_pCrossbowStats.GetValue(WeaponStats.Speed);
        m_fFireDistance = m_pCrossbowStats.GetValue(WeaponStats.Range);
    }

    // Update is called once per frame
    void Update ()
    {
        if (m_bIsPaused == true)
        {
            return;
        }

        // Both FIRED and DROPPING advance the offset, so a dropping bolt keeps travelling; only
        // HIT freezes it.
        if (eState == State.FIRED || eState == State.DROPPING)
        {
            m_fXPositionRelativeToPlayer += m_fSpeed * Time.deltaTime;
        }

        // Checked only in FIRED, so the range crossing is handled once: the miss is recorded a
        // single time and the drop animation starts once.
        if (eState == State.FIRED && m_fXPositionRelativeToPlayer > m_fFireDistance)
        {
            eState = State.DROPPING;
            m_pCrossbowAnimation.Drop();
            SetAlwaysOnTop(false);

            Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(0, 1));
        }

        transform.position = new Vector2(m_pFiredFrom.x + m_fXPositionRelativeToPlayer, m_pFiredFrom.y);
    }

    /// <summary>
    /// Starts as FIRED, the enum's first value, so the bolt moves from its first unpaused Update
    /// without Fire changing the state.
    /// </summary>
    private State eState;
    private float m_fXPositionRelativeToPlayer;
    private Vector2 m_pFiredFrom;
    private float m_fFireDistance;
    private float m_fSpeed;
    private WeaponAnimationController m_pCrossbowAnimation;
    protected WeaponStatisticsData m_pCrossbowStats;

    public override void Fire(Transform pPlayer, Vector2 pOffset)
    {
        // The launch point is the current position plus the caller's offset; Update adds only x
        // travel to it, so y stays fixed.
        m_pFiredFrom = (Vector2)transform.position + pOffset;
        transform.position = m_pFiredFrom;

        StatisticsDataTypes.WeaponFired tWeaponFired = new StatisticsDataTypes.WeaponFired("CrossBow", 1, false, false);
        Camera.main.GetComponent<StatisticsController>().UpdateData(tWeaponFired);
        // Uses the same ARROWS sound path as the arrow.
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.ARROWS, SceneAudio.PLATFORM_SOUND_EFFECT);
    }

    public void FinishFallAnim()
    {
        Destroy(gameObject);
    }

    public override bool CanDamage()
    {
        // A dropping bolt can still damage; HitTarget moves to HIT, after which CanDamage is
        // false.
        return eState == State.FIRED || eState == State.DROPPING;
    }

    public override void HitTarget()
    {
        eState = State.HIT;
        m_pCrossbowAnimation.HitPlayer();
        SetAlwaysOnTop(false);

        Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(1, 0));
    }

    public override float GetStatistic(WeaponStats eStatType)
    {
        return m_pCrossbowStats.GetValue(eStatType);
    }

    public override Vector2 GetOffsetFromPlayer()
    {
        return OFFSET_FROM_PLAYER;
    }

    protected override void SetNightModeIfNeeded()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Transform pSprite = transform.FindChild("CrossBow/CrossBow");
            Material pLightMat = Resources.Load<Material>("SpriteLight");
            pSprite.GetComponent<SpriteRenderer>().material = pLightMat;
        }
    }
}
