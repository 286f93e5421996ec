/*
 * Blocks player weapons: when a trigger is named after a WeaponTypes member and its parent Weapon
 * can still damage, that weapon is told it hit a target.
 */
using System;
using UnityEngine;

public class NegaArcherShieldController : MonoBehaviour
{
    void OnTriggerEnter2D( Collider2D other )
    {
        foreach ( WeaponTypes eWeapon in Enum.GetValues(typeof(WeaponTypes)) )
        {
            if ( other.name == eWeapon.ToString() )
            {
                Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();
                if ( pWeapon.CanDamage() )
                {
                    pWeapon.HitTarget();
                }
            }
        }
    }
}
