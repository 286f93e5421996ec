/*
 * Flies a crossbow bolt left at 3.5 units per second until its trigger meets the collider named
 * "Castle", or a collider named after a WeaponTypes value whose parent Weapon can still deal
 * damage. A castle hit invokes HitCastle with 8 damage and type "Crossbow", while a weapon hit
 * calls that weapon's HitTarget. Either hit stops the bolt and plays the child crossbow's hit
 * animation. The object is destroyed only when that animation reports FinishFallAnim.
 */
using UnityEngine;
using System;

public class NegaArcherCrossbowBoltProjectile : SortableSprite
{
    private const string ATTACK_TYPE = "Crossbow";
    private const int DAMAGE = 8;
    private const float HALF_HEIGHT = 0.05f;
    private const float SPEED = 3.5f;

    private WeaponAnimationController m_pCrossbowAnimations;

    private bool m_bCanDamage;

    public Action<int, string, Vector2> HitCastle = (a, b, d) => {};

    private void Start()
    {
        Initialise(HALF_HEIGHT);

        m_bCanDamage = true;
        // Requires a child named NegaArcherCrossBow carrying a WeaponAnimationController; the
        // bolt's lifetime ends on that controller's event.
        GameObject pCrossbow = transform.FindChild("NegaArcherCrossBow").gameObject;
        m_pCrossbowAnimations = pCrossbow.GetComponent<WeaponAnimationController>();
        m_pCrossbowAnimations.FinishFallAnim += FinishFallAnim;

        LevelCreator pCurrentLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pCurrentLevelCreator.AddObjectToSortables(this);
    }

    private void Update()
    {
        if (m_bIsPaused)
        {
            return;
        }

        if (m_bCanDamage)
        {
            transform.position = new Vector2(transform.position.x - SPEED * Time.deltaTime, transform.position.y);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Once the flag is cleared by any hit, later trigger entries are ignored and the bolt
        // stays where it stopped.
        if (!m_bCanDamage)
        {
            return;
        }

        if (other.name == "Castle")
        {
            m_bCanDamage = false;
            m_pCrossbowAnimations.HitPlayer();

            HitCastle(DAMAGE, ATTACK_TYPE, transform.position);
        }

        // Collider names are compared against the name of every weapon type, and the Weapon
        // component is read from the collider's parent.
        foreach (WeaponTypes eWeapon in Enum.GetValues(typeof(WeaponTypes)))
        {
            if (other.name == eWeapon.ToString())
            {
                Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();

                // A weapon that cannot damage leaves the bolt flying and able to hit something
                // else.
                if (pWeapon.CanDamage())
                {
                    pWeapon.HitTarget();
                    m_pCrossbowAnimations.HitPlayer();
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
