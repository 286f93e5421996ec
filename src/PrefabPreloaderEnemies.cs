/*
 * Requests level-lifespan prefabs for the bosses among the current level's enemies. Each enemy
 * type is matched by parent type to groups in the boss list. Every prefab in a matched group that
 * is neither cached nor pending loads at the LevelEnemies priority.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrefabPreloaderEnemies : PrefabPreloaderSubtype
{
    //------------------------------------------------
    // 
    //------------------------------------------------
    public PrefabPreloaderEnemies( PreloaderPrefabsContainer pLoaded, Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> pActiveRequests ) : base ( pLoaded, pActiveRequests )
    {
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public override void LoadPrefabsForLevel( int iLevel, string strScene )
    {
        // Both arguments are ignored; the level comes from LevelData's current level, so that must
        // already be set.
        LevelData.Level pLevel = Singleton<LevelData>.Instance.GetCurrentLevel();

        foreach ( LevelData.EnemyData pEnemyData in pLevel.pEnemies )
        {
            EnemyTypes eEnemy = pEnemyData.eCharacterType;
            TryLoadEnemy( eEnemy );
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void TryLoadEnemy( EnemyTypes eEnemy )
    {
        for ( int i = 0; i < PrefabPreloaderData.BOSSES_TO_LOAD.Length; ++i )
        {
            // An enemy type named X matches groups whose parent type is EnemyX. Types with no
            // group load nothing here, and every matching group is loaded, not just the first.
            if ( PrefabPreloaderData.BOSSES_TO_LOAD[ i ].strPrefabParentType == "Enemy" + eEnemy.ToString() )
            {
                PrefabGroupToLoad pEnemyGroupData = PrefabPreloaderData.BOSSES_TO_LOAD[ i ];
                for ( int j = 0; j < pEnemyGroupData.pPrefabsToLoad.Length; ++j )
                {
                    if ( !EnemyIsAlreadyLoadedOrIsLoading( pEnemyGroupData.pPrefabsToLoad[ j ].strPrefabType ) )
                    {
                        LoadPrefab( pEnemyGroupData.pPrefabsToLoad[ j ].strPrefabType, pEnemyGroupData.pPrefabsToLoad[ j ].strPrefabPath, PreloaderThreadPriority.LevelEnemies, PreloaderPrefabsContainer.PrefabLifespan.Level );
                    }
                }
            }
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private bool EnemyIsAlreadyLoadedOrIsLoading( string strEnemy )
    {
        // Cached entries of either lifespan count, but for pending loads only the LevelEnemies
        // bucket is checked.
        return m_pLoaded.ContainsPrefab( strEnemy ) || m_pActiveRequests[ PreloaderThreadPriority.LevelEnemies ].ContainsKey( strEnemy );
    }
}
