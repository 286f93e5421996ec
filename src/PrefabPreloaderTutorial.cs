/*
 * For a level, finds every tutorial whose load conditions allow it there and requests the prefabs
 * its actions need, with level lifespan at the PreloadLevelTutorial priority. Animation and
 * world-space animation actions supply a prefab path. Spawn-enemy actions are resolved through the
 * boss list to a key and a path. Other action kinds, and enemies without a boss group, request
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrefabPreloaderTutorial : PrefabPreloaderSubtype
{
    private TutorialLoadConditions m_pTutorialLoadConditions;

    //------------------------------------------------
    // 
    //------------------------------------------------
    public PrefabPreloaderTutorial( PreloaderPrefabsContainer pLoaded, Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> pActiveRequests ) : base ( pLoaded, pActiveRequests )
    {
        m_pTutorialLoadConditions = new TutorialLoadConditions();
        // The conditions object is given an empty dictionary before any CanTutorialBePlayed call.
        m_pTutorialLoadConditions.NewLevelLoaded( new Dictionary<int, bool>() );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public override void LoadPrefabsForLevel( int iLevel, string strSceneName )
    {
        // The scene name is passed on and used as the theme argument of the load conditions.
        LoadTutorialPrefabs( iLevel, strSceneName );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void LoadTutorialPrefabs( int iLevel, string strTheme )
    {
        foreach ( Tutorial pTutorial in TutorialData.GetInstance().GetData() )
        {
            if ( m_pTutorialLoadConditions.CanTutorialBePlayed( pTutorial, iLevel, strTheme ) )
            {
                LoadPrefabsForTutorial( pTutorial );
            }
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void LoadPrefabsForTutorial( Tutorial pTutorial )
    {
        for ( int i = 0; i < pTutorial.pSections.Count; ++i )
        {
            for ( int j = 0; j < pTutorial.pSections[ i ].pActions.Count; ++j )
            {
                // Reset for each action; a path still empty after the type checks means nothing is
                // loaded.
                string strPath       = string.Empty;
                string strPrefabName = string.Empty;
                if ( pTutorial.pSections[ i ].pActions[ j ]  is TutorialAnimationAction )
                {
                    TutorialAnimationAction pAnimationAction = pTutorial.pSections[ i ].pActions[ j ] as TutorialAnimationAction;
                    strPath       = pAnimationAction.GetPrefabPath();
                    // The path doubles as the cache key, so these prefabs are fetched from the
                    // preloader by their path string.
                    strPrefabName = strPath;
                }
                else if ( pTutorial.pSections[ i ].pActions[ j ] is TutorialWorldSpaceAnimationAction )
                {
                    TutorialWorldSpaceAnimationAction pWoldSpaceAnim = pTutorial.pSections[ i ].pActions[ j ] as TutorialWorldSpaceAnimationAction;
                    strPath       = pWoldSpaceAnim.GetPrefabPath();
                    strPrefabName = strPath;
                }
                else if ( pTutorial.pSections[ i ].pActions[ j ] is TutorialSpawnEnemyAction )
                {
                    TutorialSpawnEnemyAction pEnemyAction = pTutorial.pSections[ i ].pActions[ j ] as TutorialSpawnEnemyAction;
                    // An enemy type named X gives the key EnemyX, the same key GetEnemy builds.
                    strPrefabName  = "Enemy" + pEnemyAction.GetEnemyType().ToString();
                    for ( int k = 0; k < PrefabPreloaderData.BOSSES_TO_LOAD.Length; ++k )
                    {
                        if ( PrefabPreloaderData.BOSSES_TO_LOAD[ k ].strPrefabParentType == strPrefabName )
                        {
                            // The loop does not stop at a match, so the last matching group wins,
                            // and only its first prefab's path is used; other prefabs in that
                            // group are not requested here.
                            strPath = PrefabPreloaderData.BOSSES_TO_LOAD[ k ].pPrefabsToLoad[ 0 ].strPrefabPath;
                        }
                    }
                }

                // The cache check uses the prefab name, under which enemy prefabs are stored by type
                // name.
                if ( strPath != string.Empty && !m_pLoaded.ContainsPrefab( strPrefabName ) && !m_pActiveRequests[ PreloaderThreadPriority.PreloadLevelTutorial ].ContainsKey( strPrefabName ) )
                {
                    // Pending loads are checked only in the PreloadLevelTutorial bucket.
                    LoadPrefab( strPrefabName, strPath, PreloaderThreadPriority.PreloadLevelTutorial, PreloaderPrefabsContainer.PrefabLifespan.Level );
                }
            }
        }
    }
}
