/*
 * Moves a fired arrow horizontally from its launch point through FIRED, DROPPING and HIT states.
 * Start adds upgrade stats to the base arrow stats, caches speed and range, hooks the
 * fall-finished event and registers the arrow for sorting. Update advances the x offset until it
 * passes the range. A hit and that range crossing each record accuracy, and the end of the fall
 * animation destroys the object.
 */
using UnityEngine;

public class ArrowController : Weapon
{
    public static readonly Vector2 OFFSET_FROM_PLAYER = new Vector2(2.05f, 0.32f);

    private enum State
    {
        FIRED,
        DROPPING,
        HIT
    }

    /// <summary>
    /// Defaults to FIRED, the first enum value, so the arrow moves from its first unpaused Update.
    /// </summary>
    private State eState; 
    private float m_fXPositionRelativeToPlayer;
    private Vector2 m_pFiredFrom;
    private float m_fFireDistance;
    private float m_fArrowSpeed;
    private WeaponAnimationController m_pArrowAnimations;
    protected WeaponStatisticsData m_pArrowStats;
    private ArrowCollisionComponent m_pCollision;


    // Use this for initialization
    protected virtual void Start ()
    {
        m_pArrowStats = new WeaponStatisticsData(WeaponTypes.Arrow);
        LevelData.Level pLevelData = Singleton<LevelData>.Instance.GetCurrentLevel();
        // Upgrade stats must be added before RefreshStatistics below reads speed and range.
        if (pLevelData.pEnabledWeapons[WeaponTypes.ArrowUpgradeV2.ToString()] == true)
        {
            m_pArrowStats.AddAltAmmoStats(WeaponTypes.ArrowUpgradeV2);
        }

        
        GameObject pArrowGameObject = transform.FindChild("Arrow").gameObject;
        m_pArrowAnimations = pArrowGameObject.GetComponent<WeaponAnimationController>();
        m_pArrowAnimations.FinishFallAnim += FinishFallAnim;

        m_pCollision = new ArrowCollisionComponent(transform, this);

        RefreshStatistics();

        SetNightModeIfNeeded();

        LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevelCreator.AddObjectToSortables(this);

        SetAlwaysOnTop(true);
    }



    /// <summary>
    /// Caches speed and range; call it again after adding alt-ammo stats, as FireArrowController
    /// does.
    /// </summary>
    protected void RefreshStatistics()
    {
        m_fArrowSpeed = m_pArrowStats.GetValue(WeaponStats.Speed);
        m_fFireDistance = m_pArrowStats.GetValue(WeaponStats.Range);
    }

    // Update is called once per frame
    void Update ()
    {
        if (m_bIsPaused == true)
        {
            return;
        }

        if (eState == State.FIRED)
        {
            // Example: speed 10 and range 8 with 0.02 s frames add 0.2 per frame, so the offset
            // passes 8 just after 40 frames, about 0.8 s.
            m_fXPositionRelativeToPlayer += m_fArrowSpeed * Time.deltaTime;
            if (m_fXPositionRelativeToPlayer > m_fFireDistance)
            {
                // In DROPPING the offset stops growing, so a missed arrow falls where it passed
                // its range.
                eState = State.DROPPING;
                m_pArrowAnimations.Drop();
                SetAlwaysOnTop(false);

                Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(0, 1));
            }
        }

        // Rewritten from m_pFiredFrom every unpaused frame, so Fire needs to run before the first
        // Update or the arrow is placed relative to the world origin.
        transform.position = new Vector2(m_pFiredFrom.x + m_fXPositionRelativeToPlayer, m_pFiredFrom.y);
    }

   

    public override void Fire(Transform pPlayer, Vector2 pOffset)
    {
        m_pFiredFrom = (Vector2)transform.position + pOffset;
        transform.position = m_pFiredFrom;

        UpdateFiredStatistics();
        PlayFireSoundEffect();
    }

    protected virtual void PlayFireSoundEffect()
    {
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.ARROWS, SceneAudio.PLATFORM_SOUND_EFFECT);
    }

    protected virtual void UpdateFiredStatistics()
    {
        StatisticsDataTypes.WeaponFired tWeaponFired = new StatisticsDataTypes.WeaponFired("Arrow", 1, false, false);
        Camera.main.GetComponent<StatisticsController>().UpdateData(tWeaponFired);
    }

    public void FinishFallAnim()
    {
        Destroy(gameObject);
    }

    public override bool CanDamage()
    {
        // A dropping arrow can still damage; only HIT turns damage off.
        return eState == State.FIRED || eState == State.DROPPING;
    }

    public override void HitTarget()
    {
        eState = State.HIT;
        m_pArrowAnimations.HitPlayer();
        SetAlwaysOnTop(false);

        Camera.main.GetComponent<StatisticsController>().UpdateData(new StatisticsDataTypes.Accuracy(1, 0));
    }

    public override float GetStatistic(WeaponStats eStatType)
    {
        return m_pArrowStats.GetValue(eStatType);
    }

    protected override void SetNightModeIfNeeded()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "NightGameScene")
        {
            Transform pSprite = transform.FindChild("Arrow/Arrow");
            Material pLightMat = Resources.Load<Material>("SpriteLight");
            pSprite.GetComponent<SpriteRenderer>().material = pLightMat;
        }
    }

    private void OnTriggerEnter2D(Collider2D pOther)
    {
        m_pCollision.OnTriggerEnter(pOther);
    }

    public override Vector2 GetOffsetFromPlayer()
    {
        return OFFSET_FROM_PLAYER;
    }

    /// <summary>
    /// Counts toward range: with range 8, setting 2 leaves 6 units of travel before the drop.
    /// </summary>
    public void SetRelativeFirePos(float fPos)
    {
        m_fXPositionRelativeToPlayer = fPos;
    }

    public float GetRelativeFirePos()
    {
        return m_fXPositionRelativeToPlayer;
    }
}
