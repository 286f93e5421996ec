/*
 * Builds a scored level by spawning enemies from the loaded LevelData and subscribing to each
 * enemy's death, dying, castle-hit and coin events. Those events become castle damage, score,
 * combo labels, coins, save-game coin totals and statistics. Coins and enemies are both tracked as
 * level objects, so DestroyObject reports the remaining count for either.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class RegularLevelCreator : LevelCreator
{
	public const string LEVEL_TYPE_REGULAR = "Regular";
	private RegularScoreManager m_pScoreManager;

	private EnemyFactory m_pEnemyFactory;
	private CoinFactory m_pCoinFactory;
	
	private CastleController m_pCastle;

	private StatisticsController pStatistics;

	private GameObject m_pComboObject;

	public RegularLevelCreator(RegularScoreManager pScoreMan, StatisticsController pStatistics) : base(pStatistics) 
	{
		m_pScoreManager = pScoreMan;
		m_pStatistics = pStatistics;
	
		m_pEnemyFactory = new EnemyFactory();
		m_pCoinFactory = new CoinFactory(pScoreMan);
		
		// GameObject.Find returns null when no active object is named Castle, so construction
		// fails without one.
		m_pCastle = GameObject.Find("Castle").GetComponent<CastleController>();
		m_pCastle.Init();

		m_pComboObject = Resources.Load<GameObject>("Combo");
	}
	
	public override void CreateLevel()
	{
		int iLevelToLoad = Singleton<LevelData>.Instance.GetLevelToLoadID();
		Singleton<LevelData>.Instance.LoadLevel(iLevelToLoad, AllLevelData.GetInstance().GetFileNameForID(iLevelToLoad));

		for(int i=0; i<Singleton<LevelData>.Instance.GetCurrentLevel().pEnemies.Count; i++)
		{
			LevelData.EnemyData pEnemyData = Singleton<LevelData>.Instance.GetCurrentLevel().pEnemies[i];

			// Enemies are named by their index ("0", "1" and so on) and spawned at x =
			// fCreateTime; the null that CreateEnemy returns once the castle has no health is
			// ignored.
			CreateEnemy(pEnemyData.eCharacterType, pEnemyData.fCreateTime, pEnemyData.fYPosition, i.ToString());
		}
	}

	private void CreateCoin(Vector2 pPosition, int iCoinValue)
	{
		GameObject pCoin = m_pCoinFactory.CreateCoin(pPosition, iCoinValue);
		CoinController pCoinController = pCoin.GetComponent<CoinController> ();
		pCoinController.CoinCollected += DestroyCoin;
		m_pLevelObjects.Add(pCoin);
	}
	
	public override void DamageWall(int iDamage, string strDamageType, Vector2 pPosition)
	{
		m_pCastle.CastleHit (iDamage, strDamageType, pPosition);
		m_pScoreManager.HitCastle (iDamage, strDamageType, pPosition);
	}

	private void DestroyEnemy(GameObject pGameObject, EnemyTypes eEnemyID)
	{
		// GameObject.Destroy is deferred to the end of the frame, so the GetComponent call below
		// still reaches the object.
		DestroyObject (pGameObject);
		
		StatisticsDataTypes.EnemyDefeatedStatistic pEnemyEvent = new StatisticsDataTypes.EnemyDefeatedStatistic (eEnemyID, 1);
		m_pStatistics.UpdateData (pEnemyEvent);
		
		m_pSortableSprites.Remove(pGameObject.GetComponent<SortableSprite>());
	}
	
	private void DestroyCoin(GameObject pGameObject, int iCoinValue)
	{
		DestroyObject (pGameObject);

		
		SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		pSave.IncrementCoinAmount(iCoinValue);

		
		// Both the save and the statistic receive the coin's value, so a coin worth 5 reports
		// CoinsCollected(5), not a count of one.
		StatisticsDataTypes.CoinsCollected pCoinsCollected = new StatisticsDataTypes.CoinsCollected(iCoinValue);
		m_pStatistics.UpdateData(pCoinsCollected);
	}

	public void EnemyDying(GameObject pEnemy)
	{
		// The multiplier is read after KillEnemy has run; a multiplier of 3 shows "3X" on a combo
		// label parented to the enemy.
		m_pScoreManager.KillEnemy ();

		GameObject pCombo = GameObject.Instantiate(m_pComboObject) as GameObject;

		pCombo.transform.SetParent(pEnemy.transform, false);

		Text pComboText = pCombo.transform.FindChild("Text").GetComponent<Text>();

		pComboText.text = (m_pScoreManager.GetMultiplier()) + "X";
	}

	public override EnemyBase CreateEnemy(EnemyTypes eEnemyType, float fX, float fY, string strName = "")
	{
		// Once the castle's health percent is 0 or below, no enemy is created and callers get
		// null.
		if (m_pCastle.GetHealthPercent () <= 0)
			return null;

		GameObject pEnemyObject = m_pEnemyFactory.CreateEnemy(eEnemyType, fX, fY);

		if (!string.IsNullOrEmpty(strName))
			pEnemyObject.name = strName;

		EnemyBase pEnemy = pEnemyObject.GetComponent<EnemyBase>();
		// Handlers are attached before Initialise, so any event raised during initialisation is
		// already caught.
		pEnemy.EnemyDead += DestroyEnemy;
		pEnemy.HitCastleWall += DamageWall;
		pEnemy.EnemyDying += EnemyDying;
		pEnemy.CreateCoin += CreateCoin;
		
		pEnemy.Initialise();
		m_pLevelObjects.Add(pEnemyObject);
		
		return pEnemy;
	}

	public override EnemyBase CreateAndSortEnemy(EnemyTypes eEnemyType, float fX, float fY, string strName = "")
	{
		EnemyBase pEnemy = CreateEnemy (eEnemyType, fX, fY, strName);
		
		// Only enemies carrying ChildSpritesOrder are added for depth sorting; a null from
		// CreateEnemy is passed straight back.
		if (pEnemy != null && (pEnemy.GetComponent<ChildSpritesOrder>() != null)) {
			m_pSortableSprites.Add(pEnemy);
		}

		return pEnemy;
	}
}
