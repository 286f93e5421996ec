/*
 * Flies a spear left at 4 units per second and stops at its first valid hit. A valid hit is either
 * the collider named "Castle", which invokes HitCastle with 25 damage and type "Spear", or a
 * collider named after a WeaponTypes value whose parent Weapon can still damage, which calls
 * HitTarget on that weapon. Each hit plays the hit animation on the child spear. The object is
 * destroyed when that animation raises FinishFallAnim.
 */
using UnityEngine;
using System;

public class NegaArcherSpearProjectile : SortableSprite
{
    private const string ATTACK_TYPE = "Spear";
    private const int DAMAGE = 25;
    private const float HALF_HEIGHT = 0.1f;
    private const float SPEED = 4f;
    private WeaponAnimationController m_pSpearAnimations;

    private bool m_bCanDamage;

    public Action<int, string, Vector2> HitCastle = (a, b, d) => {};

    private void Start()
    {
        Initialise(HALF_HEIGHT);

        m_bCanDamage = true;
        // Looks up the child named NegaArcherSpear; its WeaponAnimationController drives both the
        // hit animation and the destruction.
        GameObject pArrow = transform.FindChild("NegaArcherSpear").gameObject;
        m_pSpearAnimations = pArrow.GetComponent<WeaponAnimationController>();
        m_pSpearAnimations.FinishFallAnim += FinishFallAnim;

        LevelCreator pCurrentLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pCurrentLevelCreator.AddObjectToSortables(this);
    }

    private void Update()
    {
        if (m_bIsPaused)
        {
            return;
        }

        // Movement stops permanently after the first hit, because m_bCanDamage is never set back
        // to true.
        if (m_bCanDamage)
        {
            transform.position = new Vector2(transform.position.x - SPEED * Time.deltaTime, transform.position.y);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!m_bCanDamage)
        {
            return;
        }

        if (other.name == "Castle")
        {
            m_bCanDamage = false;
            m_pSpearAnimations.HitPlayer();

            HitCastle(DAMAGE, ATTACK_TYPE, transform.position);
        }

        foreach (WeaponTypes eWeapon in Enum.GetValues(typeof(WeaponTypes)))
        {
            // A name match alone is not enough: the parent's Weapon must also report CanDamage
            // before the spear counts as blocked.
            if (other.name == eWeapon.ToString())
            {
                Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();

                if (pWeapon.CanDamage())
                {
                    pWeapon.HitTarget();
                    m_pSpearAnimations.HitPlayer();
                    m_bCanDamage = false;
                }
            }
        }
    }

    void FinishFallAnim()
    {
        Destroy(gameObject);
    }
}
