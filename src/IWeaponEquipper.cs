/*
 * Contract exposing a current weapon, a pending weapon and a setter.
 */
using UnityEngine;

public interface IWeaponEquipper
{
    void SetWeapon(WeaponTypes eWeapon);
    WeaponTypes GetWeapon();
    WeaponTypes GetPendingWeapon();
}
