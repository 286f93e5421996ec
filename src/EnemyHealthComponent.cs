/*
 * Tracks an enemy's health, starting from its statistics, and shows it on a health bar as a
 * fraction of that starting value. The bar is hidden on construction until ShowHealtBar is called.
 */
using UnityEngine;

public class EnemyHealthComponent
{
	private GameObject m_pHealthBarGameObject;
	private HealthBarController m_pHealthBar;
    private int m_iHealth;
    private AllEnemyData.EnemyStatistics m_pStatistics;

    public EnemyHealthComponent(AllEnemyData.EnemyStatistics pStatistics, GameObject pHealthBar)
    {
        m_pStatistics = pStatistics;
        m_pHealthBarGameObject = pHealthBar;
        m_pHealthBar = pHealthBar.GetComponent<HealthBarController>();
        m_iHealth = pStatistics.iHealth;
		m_pHealthBarGameObject.SetActive(false);
    }

	public int GetHealth()
    {
        return m_iHealth;
    }

    /// <summary>
    /// Damage is scaled by the weapon's multiplier when the statistics list one, otherwise by 1,
    /// and InstantDeath removes all remaining health. The cast truncates toward zero, so 3 damage
    /// at 0.5 removes 1. Nothing clamps health at zero.
    /// </summary>
    public void Damage(WeaponTypes eWeaponType, int iDamage)
    {
        float fMultiplier = 1.0f;
        if (m_pStatistics.pWeaponEffectMultiplier.ContainsKey(eWeaponType))
        {
            fMultiplier = m_pStatistics.pWeaponEffectMultiplier[eWeaponType];
        }

        float fNewDamage = iDamage * fMultiplier;
        if (eWeaponType == WeaponTypes.InstantDeath)
        {
            fNewDamage = m_iHealth;
        }

        m_iHealth -= (int)fNewDamage;
        // The fraction can fall below 0 when damage exceeds the remaining health, e.g. health 5
        // taking 8 gives -3 over the maximum.
        m_pHealthBar.SetHealth((float)(m_iHealth) / (float)m_pStatistics.iHealth, false);
    }

	public void SetHealth(int iHealth)
	{
		m_iHealth = iHealth;
        m_pHealthBar.SetHealth((float)(iHealth) / (float)m_pStatistics.iHealth, true);
	}

	public void ShowHealtBar()
	{
		m_pHealthBarGameObject.SetActive(true);
	}
}
