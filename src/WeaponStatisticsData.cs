using System.Collections.Generic;

/// <summary>
/// A weapon's statistics at the levels bought in the current save. Alternate ammo adds its own
/// values on top, e.g. arrow damage 10 with flame arrow damage 5 gives 15.
/// </summary>
public class WeaponStatisticsData
{
    private List<WeaponTypes> m_pWeaponTypes;

    public WeaponStatisticsData(WeaponTypes eWeapon)
    {
        m_pWeaponTypes = new List<WeaponTypes>();
        m_pWeaponTypes.Add(eWeapon);
    }

    public void AddAltAmmoStats(WeaponTypes eAltAmmo)
    {
        m_pWeaponTypes.Add(eAltAmmo);
    }

    public float GetValue(WeaponStats eStat)
    {
        float fValue = 0f;

        foreach (WeaponTypes eWeapon in m_pWeaponTypes)
        {
            fValue += Singleton<AllUpgradeInfo>.Instance.GetUpgradeEffectForTypeAndLevel(eWeapon, eStat).fValue;
        }

        return fValue;
    }
}
