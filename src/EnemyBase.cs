/*
 * Shared base for enemies. Initialise wires up stats, score, animator, movement, stagger and
 * speed, plus an optional health bar and particles. After that, each frame scales time by the
 * speed controller, advances stagger and movement, and hands the scaled time to UpdateEnemy in
 * subclasses. Weapon colliders entering the trigger are matched to a weapon type by name and
 * routed into DamageEnemy, which applies damage, score, effects, and knockback or death, and
 * raises EnemyHit and EnemyDying. A setup behaviour runs at the end of the frame in which
 * Initialise is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class EnemyBase : SortableSprite
{
    #region Constants
    /// <summary>
    /// Hit particles are placed this far right of the weapon that struck.
    /// </summary>
    private const float PARTICLE_OFFSET = 0.5f;
    /// <summary>
    /// Knockback or stagger above this value turns on the bKnockBack animation.
    /// </summary>
    private const float STAGGER_ANIM_THRESHOLD = 0.25f;
    #endregion

    #region Protected Variables
    protected ScoreManager m_pScoreManager;
    protected Animator m_pAnimator;
    protected SpeedController m_pEnemySpeed;
    protected AllEnemyData.EnemyStatistics m_pEnemyStats;

    protected EnemyTypes m_eEnemyType;
    #endregion

    #region Private Variables
    protected EnemyHealthComponent m_pHealth;
    protected EnemyMovementComponent m_pMovementComponent;
    private Transform m_pParticleObject;
    private ParticleSystem m_pParticleSystem;
    private EnemyStaggerComponent m_pStaggerComponent;
    private StatisticsController m_pStatistics;

    /// <summary>
    /// Null means Initialise installs the animation-offset setup as the default.
    /// </summary>
    private InitialEnemySetup m_pSetUp = null;
    #endregion

    #region Actions
    /// <summary>
    /// Each event starts with an empty handler so it can be raised without subscribers;
    /// HitCastleWall also gains the score manager's handler in Initialise.
    /// </summary>
    public Action<WeaponTypes, int> EnemyHit = (a, b) => { };
    public Action<GameObject, EnemyTypes> EnemyDead = (a, b) => { };
    public Action<GameObject> EnemyDying = (a) => { };
    public Action<Vector2, int> CreateCoin = (a, b) => { };
    public Action<int, string, Vector2> HitCastleWall = (a,b, d) => { };
    #endregion

    #region Abstract functions

    public abstract void Initialise();

    #endregion

    /// <summary>
    /// Must run before Update or any damage, since both use the components created here. It
    /// subscribes HitCastleWall to the score manager every time it runs, so a second call adds the
    /// handler a second time.
    /// </summary>
    public void Initialise(float fDistToBottom, EnemyTypes eEnemyType)
    {
        base.Initialise(fDistToBottom);
        m_eEnemyType = eEnemyType;
        m_pEnemyStats = Singleton<AllEnemyData>.Instance.GetEnemyData(eEnemyType);
        m_pScoreManager = Camera.main.GetComponent<ScoreManager>();
        HitCastleWall += m_pScoreManager.HitCastle;

        m_pAnimator = GetComponent<Animator>();

        if (m_pSetUp == null)
        {
            m_pSetUp = new InitialSetupAnimationOffset(m_pAnimator);
        }

        // The coroutine reads m_pSetUp only at end of frame, so a behaviour passed to
        // ProvideSetupBehaviour later in this same frame still replaces the default.
        StartCoroutine(RunSetUpScript());

        m_pStaggerComponent = new EnemyStaggerComponent();
        m_pMovementComponent = new EnemyMovementComponent(transform, m_pStaggerComponent);

        m_pEnemySpeed = new SpeedController(m_pAnimator);

        m_pStatistics = Camera.main.GetComponent<StatisticsController>();

        // Health exists only when the object has a HealthBarContainer child, and every member that
        // reads health relies on it.
        Transform healthContainerT = transform.FindChild("HealthBarContainer");

        if (healthContainerT != null)
        {
            m_pHealth = new EnemyHealthComponent(m_pEnemyStats, healthContainerT.gameObject);
        }

        m_pParticleObject = transform.FindChild("Particles");

        if (m_pParticleObject != null)
        {
            m_pParticleSystem = m_pParticleObject.GetComponent<ParticleSystem>();
            // Stopped here so particles show only when DamageEnemy plays them.
            m_pParticleSystem.Stop();
        }
    }

    #region Initial Setup Functions
    private IEnumerator RunSetUpScript()
    {
        yield return new WaitForEndOfFrame();

        m_pSetUp.SetUp();
    }

    public void ProvideSetupBehaviour(InitialEnemySetup pSetup)
    {
        m_pSetUp = pSetup;
    }
    #endregion

    protected void MoveEnemy(float fSpeed, float fDelta)
    {
        m_pMovementComponent.Move(fSpeed, fDelta);
    }

    public float GetSpeedModifier()
    {
        return m_pEnemySpeed.GetUpdateSpeed();
    }

    /// <summary>
    /// Only colliders named exactly like a WeaponTypes value count as hits, and their Weapon script
    /// is looked up on the collider's parent.
    /// </summary>
    protected void OnTriggerEnter2D(Collider2D other)
    {
        // If the health is 0 the enemy animation is "dying"
        if (m_pHealth.GetHealth() <= 0 && !m_pEnemyStats.bColliderAlwaysOn)
        {
            return;
        }

        foreach (WeaponTypes weapon in Enum.GetValues(typeof(WeaponTypes)))
        {
            if (other.name == weapon.ToString())
            {
                Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();
                
                if (pWeapon.CanDamage())
                {
                    // A dead enemy whose collider stays on absorbs the hit: the weapon registers
                    // it, but no damage is dealt.
                    if (m_pHealth.GetHealth() <= 0 && m_pEnemyStats.bColliderAlwaysOn)
                    {
                        pWeapon.HitTarget();
                    }
                    else
                    {
                        DamageEnemy(weapon, other.gameObject);
                        pWeapon.HitTarget();
                    }
                }
            }
        }
    }

    private void DamageEnemy(WeaponTypes eWeaponType, GameObject pCollider)
    {
        Weapon pWeapon = pCollider.transform.parent.GetComponent<Weapon>();
        DamageEnemy(eWeaponType, pWeapon);
    }

    protected void DamageEnemy(WeaponTypes eWeaponType, Weapon pWeapon)
    {
        DamageEnemy(eWeaponType, pWeapon, 1f);
    }

    protected void DamageEnemy(WeaponTypes eWeaponType, Weapon pWeapon, float fMultiplier)
    {
        // Damage is truncated toward zero; a Damage stat of 3 with multiplier 1.5 gives 4.
        int iDamage = (int)(pWeapon.GetStatistic(WeaponStats.Damage) * fMultiplier);
        float fKnockBack = pWeapon.GetStatistic(WeaponStats.KnockBack);
        float fStagger = pWeapon.GetStatistic(WeaponStats.Stagger);

        m_pHealth.Damage(eWeaponType, iDamage);
        m_pScoreManager.HitEnemy(iDamage);
        m_pAnimator.Play("EnemyFlashOnHit");

        if (m_pParticleObject != null)
        {
            m_pParticleObject.transform.position = new Vector2(pWeapon.transform.position.x + PARTICLE_OFFSET, pWeapon.transform.position.y);
            m_pParticleSystem.Play();
        }

        EnemyHit(eWeaponType, iDamage);

        m_pStaggerComponent.SetStagger(fStagger);

        // Health drops before this check, so the hit that takes health to zero or below is the one
        // that raises EnemyDying.
        if (m_pHealth.GetHealth() <= 0)
        {
            EnemyDying(gameObject);
            Singleton<GameTracker>.Instance.SendEvent("EnemyDead", m_eEnemyType);
        }
        else
        {
            // Only a surviving enemy is knocked back; stagger was already set above either way.
            m_pMovementComponent.Knockback(fKnockBack);

            if (fKnockBack > STAGGER_ANIM_THRESHOLD ||
                m_pStaggerComponent.GetStagger() > STAGGER_ANIM_THRESHOLD)
            {
                m_pAnimator.SetBool("bKnockBack", true);
            }
        }

        // Statistics and the damage event are sent for every hit, fatal or not.
        UpdateGameStatistics(eWeaponType);
    }

    private void UpdateGameStatistics(WeaponTypes eWeapon)
    {
        StatisticsDataTypes.EnemyHitWithWeapon data = new StatisticsDataTypes.EnemyHitWithWeapon(m_eEnemyType, eWeapon, 1, true);
        m_pStatistics.UpdateData(data);

        Singleton<GameTracker>.Instance.SendEvent("EnemyDamaged", m_eEnemyType, eWeapon);
    }

    /// <summary>
    /// Modifiers are keyed by an ID and an object; RemoveSpeedModifier passes the same pair on to
    /// the speed controller.
    /// </summary>
    public void AddSpeedModifier(string strModifierID, float fUpdateSpeed, Transform pSpeedModifierObject)
    {
        m_pEnemySpeed.AddModifier(strModifierID, fUpdateSpeed, pSpeedModifierObject, true);
    }

    public void RemoveSpeedModifier(string strModifierID, Transform pSpeedModifierObject)
    {
        m_pEnemySpeed.RemoveModifier(strModifierID, pSpeedModifierObject);
    }

    #region Monobehaviour functions

    private void Update()
    {
        // Scaling by the speed controller's update speed runs stagger, movement and UpdateEnemy at
        // that speed; at 0.5, a 0.02 s frame advances them by 0.01.
        float fDeltaTime = Time.deltaTime * m_pEnemySpeed.GetUpdateSpeed();
        // Stagger advances before movement, so the movement component, which holds this stagger
        // component, sees this frame's stagger state.
        m_pStaggerComponent.Update(fDeltaTime);
        m_pMovementComponent.Update(m_pEnemyStats.fSpeed, fDeltaTime);

        if (m_pStaggerComponent.CanMove())
        {
            // bKnockBack is cleared on each frame the stagger allows movement, which ends the
            // animation that DamageEnemy started.
            m_pAnimator.SetBool("bKnockBack", false);
        }

        UpdateEnemy(fDeltaTime);
    }
    #endregion

    /// <summary>
    /// Hook for subclasses, called at the end of every Update with speed-scaled time.
    /// </summary>
    protected virtual void UpdateEnemy(float fDeltaTime)
    {

    }

    /// <summary>
    /// Handles only Pause and Unpause by setting the inherited flag and passing it on; any other
    /// string is ignored here.
    /// </summary>
    public virtual void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case "Pause":
                m_bIsPaused = true;
                m_pEnemySpeed.Pause(m_bIsPaused);
                break;
            case "Unpause":
                m_bIsPaused = false;
                m_pEnemySpeed.Pause(m_bIsPaused);
                break;
        }
    }

    /// <summary>
    /// The base call runs first, so the speed controller receives the pause flag as the base left
    /// it.
    /// </summary>
    public override void Pause()
    {
        base.Pause();
        m_pEnemySpeed.Pause(m_bIsPaused);
    }

    public override void Resume()
    {
        base.Resume();
        m_pEnemySpeed.Pause(m_bIsPaused);
    }

    #region Getters/Setters
    public void SetHealth(int iHealth)
    {
        m_pHealth.SetHealth(iHealth);
    }

    public int GetHealth()
    {
        return m_pHealth.GetHealth();
    }

    public Animator GetAnimator()
    {
        return m_pAnimator;
    }

    public AllEnemyData.EnemyStatistics GetStats()
    {
        return m_pEnemyStats;
    }

    public void SetStats(AllEnemyData.EnemyStatistics pStats)
    {
        m_pEnemyStats = pStats;
    }
    #endregion
}
