/*
 * Stores kill counts per enemy type and, for each weapon, the list of enemy types it has hit; both
 * nested classes only keep the values their constructors receive.
 */
using System.Collections.Generic;

public class AchievementSaveData
{
	public class EnemiesKilled
	{
		public EnemyTypes eType;
		public int iKilled;

		public EnemiesKilled( EnemyTypes eType, int iKilled )
		{
			this.eType = eType;
			this.iKilled = iKilled;
		}
	}

	public class EnemiesHitWithWeapons
	{
		public List<EnemyTypes> pEnemyTypes;
		public WeaponTypes eWeapon;

		public EnemiesHitWithWeapons(List<EnemyTypes> pEnemyTypes, WeaponTypes eWeapon)
		{
			this.pEnemyTypes = pEnemyTypes;
			this.eWeapon = eWeapon;
		}
	}

	public List<EnemiesKilled> pEnemiesKilled;
	public List<EnemiesHitWithWeapons> pEnemiesHitWithWeapon;
}
