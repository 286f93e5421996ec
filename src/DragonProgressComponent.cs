/*
 * Picks the dragon's attack pattern from its health fraction and triggers the matching damage
 * visuals. It starts on the easy pattern, switches to medium below 80% of full health and to hard
 * below 40%. Each visual change fires only on entering its stage.
 */
using UnityEngine;

public class DragonProgressComponent {
	private const float PATTERN_CHANGE = 0.8f;
	private const float PATTERN_CHANGE_2 = 0.4f;


	private int m_iFullHealth;
	private DragonAttackPattern m_pCurrentPattern;
	private DragonDamageVisuals m_pVisuals;

	public DragonProgressComponent (int iFullHealth, GameObject pDragon) {
		m_iFullHealth = iFullHealth;
		m_pCurrentPattern = new DragonAttackPatternEasy ();
		m_pVisuals = new DragonDamageVisuals (pDragon);
	}

	public void Update (int iCurrentHealth) {
		// Example: with full health 100, a current health of 35 gives 0.35, which is under 0.4, so
		// the pattern becomes hard. A drop straight from above 80% to below 40% skips medium, so
		// only DamagePattern2 fires.
		float fFraction = (float)iCurrentHealth / (float)m_iFullHealth;

		if (fFraction < PATTERN_CHANGE_2) {
			if (m_pCurrentPattern is DragonAttackPatternHard) {
				return; // we've already been here
			}
			m_pCurrentPattern = new DragonAttackPatternHard ();
			m_pVisuals.DamagePattern2 ();
		} else if (fFraction < PATTERN_CHANGE) {
			if (m_pCurrentPattern is DragonAttackPatternMedium) {
				return; // we've already been here
			}
			m_pCurrentPattern = new DragonAttackPatternMedium ();
			m_pVisuals.DamagePattern1 ();
		}
	}

	public DragonAttackPattern GetCurrentPattern () {
		return m_pCurrentPattern;
	}
}
