/*
 * Moves the spear along x from the point where Fire placed it, at the Speed statistic, keeping its
 * firing height. Once it has gone farther than the Range statistic, it starts the drop animation,
 * stops drawing on top and records a miss. HitTarget instead freezes it, plays the hit animation
 * and records a hit. The object is destroyed when the child animation raises FinishFallAnim.
 * Update does nothing while m_bIsPaused is set.
 */
using UnityEngine;

/// <summary>
/// Thrown spear: the crossbow bolt's flight, drop and hit, with the spear's statistics. It is the
/// one weapon that wears down the troll's armour.
/// </summary>
public class SpearController : Weapon
{
    private enum State
    {
        FIRED,
        DROPPING,
        HIT
    }
    public static readonly Vector2 OFFSET_FROM_PLAYER = new Vector2(1.5f, 0.3f);

    /// <summary>
    /// Starts as FIRED, the enum's default, so no code has to set it before the flight begins.
    /// </summary>
    private State eState;
    /// <summary>
    /// Distance flown along x since Fire; it stops growing once the state is HIT.
    /// </summary>
    private float m_fXPositionRelativeToPlayer;
    private Vector2 m_pFiredFrom;
    private float m_fFireDistance;
    private float m_fSpeed;
    private WeaponAnimationController m_pSpearAnimation;
    private WeaponStatisticsData m_pSpearStats;

    void Start ()
    {
        m_pSpearStats = new WeaponStatisticsData(WeaponTypes.Spear);
        m_fSpeed = m_pSpearStats.GetValue(WeaponStats.Speed);
        m_fFireDistance = m_pSpearStats.GetValue(WeaponStats.Range);

        // The spear is destroyed only when its fall animation reports it has finished.
        m_pSpearAnimation = transform.FindChild("Spear").GetComponent<WeaponAnimationController>();
        m_pSpearAnimation.FinishFallAnim += FinishFallAnim;

        SetNightModeIfNeeded();
        // Registered for depth sorting; once the spear is destroyed, it is dropped from that list
        // as a null entry.
        Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator().AddObjectToSortables(this);
        SetAlwaysOnTop(true);
    }

    void Update ()
    {
        if (m_bIsPaused == true)
        {
            return;
        }

        if (eState == State.FIRED || eState == State.DROPPING)
        {
            m_fXPositionRelativeToPlayer += m_fSpeed * Time.deltaTime;
        }

        // For example, with speed 10 and range 8, the state leaves FIRED after about 0.8 s of
        // unpaused frames, so the miss is counted only once.
        if (eState == State.FIRED && m_fXPositionRelativeToPlayer > m_fFireDistance)
        {
            eState = State.DROPPING;
            m_pSpearAnimation.Drop();
            SetAlwaysOnTop(false);

            Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(0, 1));
        }

        // The position is rebuilt from m_pFiredFrom every frame, so it relies on Fire having set
        // that field.
        transform.position = new Vector2(m_pFiredFrom.x + m_fXPositionRelativeToPlayer, m_pFiredFrom.y);
    }

    public override void Fire(Transform pPlayer, Vector2 pOffset)
    {
        m_pFiredFrom = (Vector2)transform.position + pOffset;
        transform.position = m_pFiredFrom;

        Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.WeaponFired("Spear", 1, false, false));
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.SPEAR, SceneAudio.PLATFORM_SOUND_EFFECT);
    }

    public void FinishFallAnim()
    {
        Destroy(gameObject);
    }

    public override bool CanDamage()
    {
        // A dropping spear can still do damage; after HitTarget this reports false.
        return eState == State.FIRED || eState == State.DROPPING;
    }

    public override void HitTarget()
    {
        eState = State.HIT;
        m_pSpearAnimation.HitPlayer();
        SetAlwaysOnTop(false);

        Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(1, 0));
    }

    public override float GetStatistic(WeaponStats eStatType)
    {
        return m_pSpearStats.GetValue(eStatType);
    }

    public override Vector2 GetOffsetFromPlayer()
    {
        return OFFSET_FROM_PLAYER;
    }

    protected override void SetNightModeIfNeeded()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Transform pSprite = transform.FindChild("Spear/Spear");
            pSprite.GetComponent<SpriteRenderer>().material = Resources.Load<Material>("SpriteLight");
        }
    }
}
