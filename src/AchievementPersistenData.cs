/*
 * Keeps achievement progress that must outlast a session: a kill count per enemy type and, for
 * each weapon, the set of enemy types hit with it. EnemyKilled and EnemyHitWithWeapon update these
 * lists and send the new totals through GameTracker events, whose payloads match what the enemy
 * conditions unpack. Save and Load turn the same data into and out of an XML node tree with a
 * matching layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievementPersistenData {
	//Variables
	AchievementSaveData m_pData;

	//Public Methods
	public AchievementPersistenData(){
		ClearData ();
	}

	/// <summary>
	/// Increments this type's count or adds a new entry starting at 1, then sends {enemy, new
	/// total}; for example, a third kill of a type sends 3.
	/// </summary>
	public void EnemyKilled( EnemyTypes eEnemy ) {
		AchievementSaveData.EnemiesKilled pMatchingEnemy = null;
		foreach (AchievementSaveData.EnemiesKilled pKilledEnemy in m_pData.pEnemiesKilled) {
			if (pKilledEnemy.eType == eEnemy) {
				pKilledEnemy.iKilled++;
				pMatchingEnemy = pKilledEnemy;
			}
		}
		if (pMatchingEnemy == null) {
			AchievementSaveData.EnemiesKilled pEnemyKilled = new AchievementSaveData.EnemiesKilled(eEnemy, 1);
			m_pData.pEnemiesKilled.Add( pEnemyKilled );
			pMatchingEnemy = pEnemyKilled;
		}

		Singleton<GameTracker>.Instance.SendEvent( "AchievementEnemyDeadUpdated", new object[]{eEnemy, pMatchingEnemy.iKilled} );
	}

	/// <summary>
	/// Returns 0 for a type with no entry yet, so callers need no existence check.
	/// </summary>
	public int GetNumEnemiesKilled( EnemyTypes eEnemy ) {
		foreach (AchievementSaveData.EnemiesKilled pKilledEnemy in m_pData.pEnemiesKilled) {
			if (pKilledEnemy.eType == eEnemy) {
				return pKilledEnemy.iKilled;
			}
		}

		return 0;
	}

	/// <summary>
	/// Each weapon keeps one entry listing the enemy types hit with it. A repeat hit re-sends the
	/// current list and returns early without saving; a new enemy is added to the existing list, or
	/// a fresh entry holding just that enemy is created, before the event is sent.
	/// </summary>
	public void EnemyHitWithWeapon( EnemyTypes eEnemy, WeaponTypes eWeapon) {
		AchievementSaveData.EnemiesHitWithWeapons pFoundHit = null;
		foreach (AchievementSaveData.EnemiesHitWithWeapons pEnemyHit in m_pData.pEnemiesHitWithWeapon) {
			if (pEnemyHit.eWeapon == eWeapon) {
				if (pEnemyHit.pEnemyTypes.Contains( eEnemy ) ) {
					Singleton<GameTracker>.Instance.SendEvent( "AchievementEnemyDamageUpdated", new object[]{pEnemyHit.pEnemyTypes, eWeapon} );
					return;
				} else {
					pEnemyHit.pEnemyTypes.Add( eEnemy );
					pFoundHit = pEnemyHit;
					break;
				}
			}
		}
		if (pFoundHit == null) {
			AchievementSaveData.EnemiesHitWithWeapons pNewHit = new AchievementSaveData.EnemiesHitWithWeapons(new List<EnemyTypes>(){eEnemy}, eWeapon);
			m_pData.pEnemiesHitWithWeapon.Add( pNewHit );
			pFoundHit = pNewHit;
		}

		Singleton<GameTracker>.Instance.SendEvent( "AchievementEnemyDamageUpdated", new object[]{pFoundHit.pEnemyTypes, eWeapon} );
		Save();
	}

	/// <summary>
	/// True only when this weapon's entry already lists this enemy type; false when the weapon has
	/// no entry at all.
	/// </summary>
	public bool HasEnemyBeenHitWithWeapon( EnemyTypes eType, WeaponTypes eWeapon ){
		foreach (AchievementSaveData.EnemiesHitWithWeapons pEnemyHit in m_pData.pEnemiesHitWithWeapon) {
			if(pEnemyHit.eWeapon == eWeapon && pEnemyHit.pEnemyTypes.Contains( eType )){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Clears first so that loading twice does not duplicate entries. Both the EnemiesKilled and
	/// EnemiesHit nodes are read without checks, and Enum.Parse and int.Parse throw on text that is
	/// not a known name or a number.
	/// </summary>
	public void Load( XMLNodeWrapper xmlBaseNode ) {
		ClearData();
		XMLNodeWrapper pSaveDataNode = xmlBaseNode.SelectSingleNode("EnemiesKilled");
		List <XMLNodeWrapper> pEnemies = pSaveDataNode.SelectNodes( "Enemy" );
		foreach (XMLNodeWrapper pEnemyNode in pEnemies ) {
			// Each Enemy element holds a nested Enemy element for the type name and a Value
			// element for the count, mirroring Save.
			EnemyTypes eEnemy = (EnemyTypes)System.Enum.Parse(typeof(EnemyTypes), pEnemyNode.SelectSingleNode("Enemy").InnerText);
			int iKilled = int.Parse( pEnemyNode.SelectSingleNode("Value").InnerText );
			AchievementSaveData.EnemiesKilled pEnemyKilled = new AchievementSaveData.EnemiesKilled( eEnemy, iKilled );
			m_pData.pEnemiesKilled.Add( pEnemyKilled );
		}

		XMLNodeWrapper pEnemiesHitXML = xmlBaseNode.SelectSingleNode("EnemiesHit");

		List <XMLNodeWrapper> pHits = pEnemiesHitXML.SelectNodes("EnemyHit");
		foreach (XMLNodeWrapper pNodeHit in pHits) {			
			List<EnemyTypes> pHitEnemies = new List<EnemyTypes>();
			XMLNodeWrapper pEnemies_ = pNodeHit.SelectSingleNode("Enemies");
			List<XMLNodeWrapper> pAllHit = pEnemies_.SelectNodes("Enemy");
			foreach (XMLNodeWrapper pHitEnemy in pAllHit) {
				pHitEnemies.Add( (EnemyTypes)System.Enum.Parse(typeof(EnemyTypes), pHitEnemy.InnerText) );
			}
			
			WeaponTypes eWeapon = (WeaponTypes)System.Enum.Parse(typeof(WeaponTypes), pNodeHit.SelectSingleNode("Weapon").InnerText);
			
			AchievementSaveData.EnemiesHitWithWeapons pSaveHit = new AchievementSaveData.EnemiesHitWithWeapons( pHitEnemies, eWeapon );
			m_pData.pEnemiesHitWithWeapon.Add( pSaveHit );
		}
	}

	/// <summary>
	/// Builds a new tree under an Achievements root with EnemiesKilled then EnemiesHit children,
	/// writing enum names as text so Load can parse them back.
	/// </summary>
	public XMLNodeWrapper Save() {
		XMLNodeWrapper xmlBaseNode = new XMLNodeWrapper("Achievements");
		XMLNodeWrapper pSaveDataNode = new XMLNodeWrapper("EnemiesKilled");;
		foreach (AchievementSaveData.EnemiesKilled pEnemyKilled in m_pData.pEnemiesKilled) {
			XMLNodeWrapper pEnemyNode = new XMLNodeWrapper("Enemy");
			
			XMLNodeWrapper eEnemy = new XMLNodeWrapper("Enemy");
			eEnemy.InnerText = pEnemyKilled.eType.ToString();
			pEnemyNode.AppendChild( eEnemy );
			
			XMLNodeWrapper iKilled = new XMLNodeWrapper("Value");
			iKilled.InnerText = pEnemyKilled.iKilled.ToString();
			pEnemyNode.AppendChild( iKilled );
			
			pSaveDataNode.AppendChild( pEnemyNode );
		}
		xmlBaseNode.AppendChild( pSaveDataNode );
		
		XMLNodeWrapper pEnemiesHit = new XMLNodeWrapper("EnemiesHit");
		foreach (AchievementSaveData.EnemiesHitWithWeapons pEnemyHit in m_pData.pEnemiesHitWithWeapon) {
			XMLNodeWrapper pHit = new XMLNodeWrapper("EnemyHit");
			
			XMLNodeWrapper pEnemies_ = new XMLNodeWrapper("Enemies");
			foreach (EnemyTypes eEnemyType in pEnemyHit.pEnemyTypes) {
				XMLNodeWrapper eEnemy = new XMLNodeWrapper("Enemy");
				eEnemy.InnerText = eEnemyType.ToString();
				pEnemies_.AppendChild( eEnemy );
			}
			pHit.AppendChild( pEnemies_ );
			
			XMLNodeWrapper pWeapon = new XMLNodeWrapper("Weapon");
			pWeapon.InnerText = pEnemyHit.eWeapon.ToString();
			pHit.AppendChild( pWeapon );
			
			pEnemiesHit.AppendChild(pHit);
		}
		
		xmlBaseNode.AppendChild( pEnemiesHit );

		return xmlBaseNode;
	}

	//Private Methods
	void ClearData() {
		// Resets to empty lists, so the other methods can iterate and add without null checks.
		m_pData = new AchievementSaveData();
		m_pData.pEnemiesHitWithWeapon = new List<AchievementSaveData.EnemiesHitWithWeapons>();
		m_pData.pEnemiesKilled = new List<AchievementSaveData.EnemiesKilled>();
	}
}
