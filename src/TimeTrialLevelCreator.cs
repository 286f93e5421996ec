/*
 * Builds a time-trial level from the same LevelData as the regular creator, but with no score,
 * coins or combo labels. Enemies only report deaths and castle hits, and wall damage goes to the
 * castle and then to OnWallHit listeners.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimeTrialLevelCreator : LevelCreator
{
	public const string LEVEL_TYPE_TIME_TRIAL = "TimeTrial";

	private EnemyFactory m_pEnemyFactory;
	private CoinFactory m_pCoinFactory;

	private CastleController m_pCastle;

	public TimeTrialLevelCreator(StatisticsController pStatistics) : base(pStatistics)
	{
		m_pStatistics = pStatistics;

		m_pEnemyFactory = new EnemyFactory();
		
		m_pCastle = GameObject.Find("Castle").GetComponent<CastleController>();
		m_pCastle.Init();
	}

	public override void CreateLevel()
	{
		int iLevelToLoad = Singleton<LevelData>.Instance.GetLevelToLoadID();
		Singleton<LevelData>.Instance.LoadLevel(iLevelToLoad, AllLevelData.GetInstance().GetFileNameForID(iLevelToLoad));

		for(int i=0; i<Singleton<LevelData>.Instance.GetCurrentLevel().pEnemies.Count; i++)
		{
			LevelData.EnemyData pEnemyData = Singleton<LevelData>.Instance.GetCurrentLevel().pEnemies[i];
			
			// Enemies are named by index and spawned at x = fCreateTime; when the castle's health
			// is 0 or less, CreateEnemy returns null and the loop carries on without spawning.
			CreateEnemy(pEnemyData.eCharacterType, pEnemyData.fCreateTime, pEnemyData.fYPosition, i.ToString());
		}
	}
	
	public override void DamageWall(int iDamage, string strDamageType, Vector2 pPosition)
	{
		m_pCastle.CastleHit (iDamage, strDamageType, pPosition);
		// Listeners receive the raw damage amount after the castle has applied it.
		OnWallHit(iDamage);
	}

	private void DestroyEnemy(GameObject pGameObject, EnemyTypes eEnemyID)
	{
		// Destroy is deferred to the end of the frame, so the SortableSprite lookup below still
		// works.
		DestroyObject (pGameObject);

		StatisticsDataTypes.EnemyDefeatedStatistic pEnemyEvent = new StatisticsDataTypes.EnemyDefeatedStatistic (eEnemyID, 1);
		m_pStatistics.UpdateData (pEnemyEvent);

		m_pSortableSprites.Remove(pGameObject.GetComponent<SortableSprite>());
	}

	public override EnemyBase CreateEnemy(EnemyTypes eEnemyType, float fX, float fY, string strName = "")
	{
		if (m_pCastle.GetHealthPercent () <= 0)
			return null;

		GameObject pEnemyObject = m_pEnemyFactory.CreateEnemy(eEnemyType, fX, fY);

		if (!string.IsNullOrEmpty(strName))
			pEnemyObject.name = strName;

		EnemyBase pEnemy = pEnemyObject.GetComponent<EnemyBase>();
		pEnemy.EnemyDead += DestroyEnemy;
		// Only death and castle-hit events are wired, so coin and dying events from these enemies
		// go unhandled here.
		pEnemy.HitCastleWall += DamageWall;
		
		pEnemy.Initialise();
		m_pLevelObjects.Add(pEnemyObject);
		
		return pEnemy;
	}

	public override EnemyBase CreateAndSortEnemy(EnemyTypes eEnemyType, float fX, float fY, string strName = "")
	{
		EnemyBase pEnemy = CreateEnemy (eEnemyType, fX, fY, strName);
		
		if (pEnemy != null && pEnemy.GetComponent<ChildSpritesOrder>() != null) {
			m_pSortableSprites.Add (pEnemy);
		}

		return pEnemy;
	}
}
