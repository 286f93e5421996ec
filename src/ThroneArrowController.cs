using UnityEngine;
using System;

/// <summary>
/// Controller for King's arrow projectile
/// </summary>
public class ThroneArrowController : KingProjectile
{
    private const float DISSAPPEAR_POS = -5.0f;         // Dissapear point if player hasn't intervened
    private const string ATTACK_TYPE = "Arrow";
    private const float HALF_HEIGHT = 0.1f;
    private const float SPEED = 4.0f;
    private WeaponAnimationController m_pArrowAnimations;
    private bool m_bCanDamage;

    /// <summary>
    /// Initialise method
    /// </summary>
	void Awake () 
    {
        Initialise(transform.FindChild("ThroneArrow").GetComponent<Animator>(), HALF_HEIGHT);
        // The arrow moves only while it can still do damage; after a hit it stays in place while
        // the fall animation plays.
        m_bCanDamage = true;
        m_pArrowAnimations = transform.FindChild("ThroneArrow").GetComponent<WeaponAnimationController>();
        m_pArrowAnimations.FinishFallAnim += FinishFallAnim;
	
        // Show arrow on top of all other sortable objects
        LevelCreator pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevel.AddObjectToSortables(this);
        // The arrow is drawn above all other sortables so it stays visible over the scenery.
        SetAlwaysOnTop(true);
    }
	
	void Update () 
    {
        if (m_bIsPaused)
        {
            return;
        }

        if (m_bCanDamage)
        {
            transform.position = new Vector2(transform.position.x - (SPEED * Time.deltaTime), transform.position.y);
            // Moving at 4 units per second, an arrow fired from x = 7 reaches the removal point at
            // -5 after 3 s.
            if (transform.position.x <= DISSAPPEAR_POS)
            {
                Destroy(gameObject);
            }
        }
	}

    /// <summary>
    /// Does collision detection with the castle or the players weapons
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!m_bCanDamage)
        {
            // The flag makes sure each arrow damages the castle or hits a weapon only once.
            return;
        }

        // Do they hit the castle?
        if (other.name == "Castle")
        {
            m_bCanDamage = false;
            m_pArrowAnimations.HitPlayer();
            // The damage for the Arrow key comes from the stats given in SetData.
            HitCastle(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, transform.position);
        }

        // Do they hit mace and players extensions?
        foreach (WeaponTypes pWeapTypes in Enum.GetValues(typeof(WeaponTypes)))
        {
            if (other.name == pWeapTypes.ToString())
            {
                // Weapon found. Get weapon component from parent of weapon tag.
                Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();
                if (pWeapon != null)
                {
                    // Check to see that enemy wouldn't be damaged by this weapon right now
                    if (pWeapon.CanDamage())
                    {
                        pWeapon.HitTarget();
                        m_pArrowAnimations.HitPlayer();
                        // When a weapon blocks the arrow, the arrow gives no castle damage and
                        // just plays the hit animation.
                        m_bCanDamage = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called when the fall animation finishes
    /// </summary>
    private void FinishFallAnim()
    {
        Destroy(gameObject);
    }
}
