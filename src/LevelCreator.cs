/*
 * Base for the level builders. It keeps the live list of spawned level objects and the list of
 * sprites to depth-sort. Whenever an object is removed through DestroyObject, it reports the
 * remaining object count to the statistics controller. Subclasses fill both lists from CreateLevel
 * and CreateEnemy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public abstract class LevelCreator
{
	protected List<SortableSprite> m_pSortableSprites;
	protected List<GameObject> m_pLevelObjects;

	protected StatisticsController m_pStatistics;

	/// <summary>
	/// Starts with an empty handler so it can be invoked with no subscribers.
	/// </summary>
	public Action<int> OnWallHit = delegate(int a) {};

	public LevelCreator(StatisticsController pStatistics)
	{
		m_pStatistics = pStatistics;
		m_pLevelObjects = new List<GameObject>();
		m_pSortableSprites = new List<SortableSprite>();
	}
	
	public abstract void CreateLevel();

	public abstract EnemyBase CreateEnemy(EnemyTypes eEnemyType, float fX, float fY, string strName = "");

	public abstract EnemyBase CreateAndSortEnemy(EnemyTypes eEnemyType, float fX, float fY, string strName = "");

	protected virtual void DestroyObject(GameObject pGameObject)
	{
		m_pLevelObjects.Remove(pGameObject);
		GameObject.Destroy(pGameObject);
		
		// Counted after removal, so destroying one of five tracked objects reports 4; an untracked
		// object is still destroyed and the unchanged count is reported.
		StatisticsDataTypes.SceneObjectsRemainingStatistic pSceneEvent = new StatisticsDataTypes.SceneObjectsRemainingStatistic(m_pLevelObjects.Count);
		m_pStatistics.UpdateData(pSceneEvent);
	}

	/// <summary>
	/// Returns the list itself, not a copy, so changes made by the caller alter this creator's
	/// state.
	/// </summary>
	public List<SortableSprite> GetSortableSprites()
	{
		return m_pSortableSprites;
	}

	public List<EnemyBase> GetEnemies()
	{
		List<EnemyBase> pEnemies =  new List<EnemyBase>();

		for(int i=0; i<m_pLevelObjects.Count; i++)
		{
			EnemyBase pEnemy = m_pLevelObjects[i].GetComponent<EnemyBase>();
			if(pEnemy != null)
			{
				pEnemies.Add(pEnemy);
			}
		}

		return pEnemies;
	}

	/// <summary>
	/// Also the live list; DestroyObject and the subclasses add to and remove from it directly.
	/// </summary>
	public List<GameObject> GetLevelObjects()
	{
		return m_pLevelObjects;
	}

	public void AddObjectToSortables(SortableSprite pSortable)
	{
		m_pSortableSprites.Add(pSortable);
	}

	public void RemoveObjectFromSortables(SortableSprite pSortable)
	{
		m_pSortableSprites.Remove(pSortable);
	}

	public virtual void DamageWall(int iDamage, string strType, Vector2 pPosition)
	{
	}
}
