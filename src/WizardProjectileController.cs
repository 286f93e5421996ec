/*
 * Moves a randomly chosen projectile leftward until its trigger meets the object named Castle. It
 * then stops the projectile, plays the hit animation and sound, and raises DamageWall with a
 * strength taken from the enemy statistics. On Awake it picks one of three projectile children,
 * activates it, plays the launch sound and registers itself with the current level's sortables.
 * SetData must supply the statistics before the projectile reaches the castle, and SetUpdateSpeed
 * scales both movement and animation.
 */
using System;
using UnityEngine;

public class WizardProjectileController : SortableSprite {
    private class ProjectileType {
        public string strName;
        public float fSpeed;

        public ProjectileType(string strName,
                              float fSpeed) {
            this.strName = strName;
            this.fSpeed = fSpeed;
        }
    }

    private const string ATTACK_TYPE = "Flame";
    private ProjectileType m_pCurrentProjectileData;
    private GameObject m_pCurrentProjectile;
    private Animator m_pAnimator;
    private float m_fUpdateSpeed;
    private bool m_bHitWall = false;

    private AllEnemyData.EnemyStatistics m_pStatistics;

    public Action<int, string, Vector2> DamageWall = delegate (int iDamage, string strType, Vector2 pPosition) { };

    /// <summary>
    /// Each name must match a child object. The speed is in position units per second, so an arrow
    /// moves 10 units a second at update speed 1.
    /// </summary>
    private ProjectileType[] PROJECTILES =
        new ProjectileType[] { new ProjectileType("ArrowProjectile", 10),
                               new ProjectileType("BombProjectile", 4),
                               new ProjectileType("FlameProjectile", 10)};

    private void Awake() {
        m_pCurrentProjectileData = PROJECTILES[UnityEngine.Random.Range(0, PROJECTILES.Length)];
        // This call must come after the random pick, because the sound depends on which entry was
        // chosen.
        PlayProjectileLaunchSound();

        //Get the current projectile object
        m_pCurrentProjectile = transform.FindChild(m_pCurrentProjectileData.strName).gameObject;
        m_pCurrentProjectile.SetActive(true);

        //Get other components
        m_pAnimator = m_pCurrentProjectile.GetComponent<Animator>();

        //Variables
        m_fUpdateSpeed = 1.0f;

        //Add to sortable
        LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevelCreator.AddObjectToSortables(this);
    }

    private void PlayProjectileLaunchSound()
    {
        // Entries are compared by reference against the table; arrows and bombs share the arrow
        // sound.
        if (m_pCurrentProjectileData == PROJECTILES[0] ||
            m_pCurrentProjectileData == PROJECTILES[1] )
        {
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.ARROWS);
        }
        else if (m_pCurrentProjectileData == PROJECTILES[2])
        {
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.WIZARD_FIREBALL);
        }
    }

    private void PlayProjectileHitSound()
    {
        if (m_pCurrentProjectileData == PROJECTILES[1])
        {
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.EXPLOSION);
        }
    }

    public void SetData(AllEnemyData.EnemyStatistics pStatistics) {
        m_pStatistics = pStatistics;
    }

    private void Update() {
        if (m_bIsPaused) {
            return;
        }

        if (m_bHitWall == false) {
            // Movement is only along negative x. For example, a bomb at update speed 0.5 over 0.1
            // s shifts 4 × 0.1 × 0.5 = 0.2 units.
            transform.position = new Vector2(transform.position.x - m_pCurrentProjectileData.fSpeed * Time.deltaTime * m_fUpdateSpeed,
                                             transform.position.y);
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.name == "Castle") {
            m_bHitWall = true;
            m_pAnimator.SetBool("bHitWall", m_bHitWall);
            PlayProjectileHitSound();

            // The damage is looked up under the fixed Flame key for every projectile type.
            DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, transform.position);
        }
    }

    public void SetUpdateSpeed(float fUpdateSpeed) {
        m_fUpdateSpeed = fUpdateSpeed;
        // Keeps the animation pace in step with movement, so a value of 0 freezes both.
        m_pAnimator.speed = fUpdateSpeed;
    }

    public void ProjectileDie() {
        Destroy(gameObject);
    }

}
