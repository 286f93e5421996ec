/*
 * When a collider named after any WeaponTypes value enters, the bale makes that weapon register a
 * hit, if it can still do damage, without taking any itself.
 */
using UnityEngine;
using System;

public class HayBaleController : MonoBehaviour 
{
	void OnTriggerEnter2D(Collider2D other)
	{
		foreach(WeaponTypes eWeaponType in Enum.GetValues(typeof(WeaponTypes)))
		{
			if(other.name == eWeaponType.ToString())
			{
				// The Weapon component is expected on the collider's parent, not on the collider
				// itself.
				Weapon pWeapon = other.transform.parent.GetComponent<Weapon>();

				if(pWeapon.CanDamage())
				{
					pWeapon.HitTarget();
				}
			}
		}
	}
}
