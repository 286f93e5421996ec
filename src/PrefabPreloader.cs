/*
 * Caches prefabs and materials loaded from Resources under string type keys, in a container that
 * keeps persistent entries apart from per-level ones. Asynchronous loads run as coroutines through
 * CoroutineRunner, and each in-flight request sits in a priority-bucketed table from its start
 * until its asset is stored; the completion queries read that table. Four level-specific
 * preloaders share the same container and table and raise LoadPrefab events that the constructor
 * routes into the same coroutine. LoadAsync starts the essential lists, ClearLevelPrefabs and
 * LoadLevelPrefabs swap level content, and lookups fall back to blocking loads until LoadAsync has
 * run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PrefabPreloader : Singleton<PrefabPreloader>
{
    public System.Action OnMainMenuPrefabLoadComplete = new System.Action( () => { } );

    private PreloaderPrefabsContainer                                                                      m_pLoaded;
    /// <summary>
    /// Pending loads, keyed by priority and then prefab type. An entry exists only from AddRequest
    /// at the start of LoadPrefab until RemoveRequestFromAllThreads after its asset is stored, so
    /// an empty bucket means nothing is in flight at that priority.
    /// </summary>
    private Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>>                       m_pActiveRequests;
    /// <summary>
    /// LoadAsync sets this once its requests are started, not when they finish; while it is false,
    /// every GetPrefab and GetMaterial call runs the blocking load first.
    /// </summary>
    private bool                                                                                           m_bPreloaded;

    private PrefabPreloaderConversation                                                                    m_pConversationPreloader;
    private PrefabPreloaderEnemies                                                                         m_pEnemyPreloader;
    private PrefabPreloaderTutorial                                                                        m_pTutorialPreloader;
    private PreloaderUnlockConversation                                                                    m_pUnlockConversationPreloader;

    //------------------------------------------------
    // Public
    //------------------------------------------------
    public PrefabPreloader()
    {
        m_pLoaded        = new PreloaderPrefabsContainer();
        m_pActiveRequests = new Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>>();
        // Every priority gets a bucket before the subtypes are built, because they and the
        // completion checks index buckets directly, and a missing key would throw
        // KeyNotFoundException. The subtypes receive references to this same container and table.
        SetUpEmptyActiveRequests();

        m_pConversationPreloader  = new PrefabPreloaderConversation( m_pLoaded, m_pActiveRequests );
        // Each subtype's LoadPrefab event starts this class's coroutine, so subtype requests use
        // the same request table and container as the essential lists.
        m_pConversationPreloader.LoadPrefab += ( string strPrefabType, string strPathToPrefab, PreloaderThreadPriority eThreadPriority, PreloaderPrefabsContainer.PrefabLifespan eLifespan ) => CoroutineRunner.Execute( LoadPrefab( strPrefabType, strPathToPrefab, eThreadPriority, eLifespan ) );


        m_pEnemyPreloader         = new PrefabPreloaderEnemies( m_pLoaded, m_pActiveRequests );
        m_pEnemyPreloader.LoadPrefab        += ( string strPrefabType, string strPathToPrefab, PreloaderThreadPriority eThreadPriority, PreloaderPrefabsContainer.PrefabLifespan eLifespan ) => CoroutineRunner.Execute( LoadPrefab( strPrefabType, strPathToPrefab, eThreadPriority, eLifespan ) );

        m_pTutorialPreloader      = new PrefabPreloaderTutorial( m_pLoaded, m_pActiveRequests );
        m_pTutorialPreloader.LoadPrefab     += ( string strPrefabType, string strPathToPrefab, PreloaderThreadPriority eThreadPriority, PreloaderPrefabsContainer.PrefabLifespan eLifespan ) => CoroutineRunner.Execute( LoadPrefab( strPrefabType, strPathToPrefab, eThreadPriority, eLifespan ) );

        m_pUnlockConversationPreloader  = new PreloaderUnlockConversation( m_pLoaded, m_pActiveRequests );
        m_pUnlockConversationPreloader.LoadPrefab += ( string strPrefabType, string strPathToPrefab, PreloaderThreadPriority eThreadPriority, PreloaderPrefabsContainer.PrefabLifespan eLifespan ) => CoroutineRunner.Execute( LoadPrefab( strPrefabType, strPathToPrefab, eThreadPriority, eLifespan ) );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void SetUpEmptyActiveRequests()
    {
        foreach ( PreloaderThreadPriority ePriority in System.Enum.GetValues( typeof( PreloaderThreadPriority ) ) )
        {
            m_pActiveRequests.Add( ePriority, new Dictionary<string, ResourceRequest>() );
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public void LoadAsync()
    {
        // All four essential lists get Persistent lifespan and differ only in priority; each call
        // returns as soon as its coroutines are started.
        LoadPrefabs( PrefabPreloaderData.MENU_ESSENTIAL, PreloaderThreadPriority.PreloadMainMenu, PreloaderPrefabsContainer.PrefabLifespan.Persistent );
        LoadPrefabs( PrefabPreloaderData.IN_GAME_ESSENTIAL, PreloaderThreadPriority.PreloadGame, PreloaderPrefabsContainer.PrefabLifespan.Persistent );
        LoadPrefabs( PrefabPreloaderData.UNLOCK_ESSENTIAL, PreloaderThreadPriority.PreloadUnlock, PreloaderPrefabsContainer.PrefabLifespan.Persistent );
        LoadPrefabs( PrefabPreloaderData.ENEMIES_TO_LOAD, PreloaderThreadPriority.PreloadLevelEnemies, PreloaderPrefabsContainer.PrefabLifespan.Persistent );
        m_bPreloaded = true;
    }


    //------------------------------------------------
    // 
    //------------------------------------------------
    private void LoadPrefabs( PrefabToLoad[] pPrefabs, PreloaderThreadPriority ePriority, PreloaderPrefabsContainer.PrefabLifespan eLifespan )
    {
        // Only types not yet in the container get a coroutine, and all of them start in this frame
        // without waiting for one another.
        for ( int i = 0; i < pPrefabs.Length; ++i )
        {
            if ( !m_pLoaded.ContainsPrefab( pPrefabs[ i ].strPrefabType ) )
            {
                CoroutineRunner.Execute( LoadPrefab( pPrefabs[ i ].strPrefabType, pPrefabs[ i ].strPrefabPath, ePriority, eLifespan ) );
            }
        }
    }


    //------------------------------------------------
    // 
    //------------------------------------------------
    public void ClearLevelPrefabs()
    {
        // Drops only level-lifespan entries; persistent ones from LoadAsync or the blocking
        // fallback stay.
        m_pLoaded.ClearLevelPrefabs();
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public void LoadLevelPrefabs( int iLevel, string strScene )
    {
        // The conversation, enemy and tutorial preloaders each request their level-lifespan
        // prefabs; the unlock preloader runs separately through LoadUnlockPrefabs.
        m_pConversationPreloader.LoadPrefabsForLevel( iLevel, strScene );
        m_pEnemyPreloader.LoadPrefabsForLevel( iLevel, strScene );
        m_pTutorialPreloader.LoadPrefabsForLevel( iLevel, strScene );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public void LoadUnlockPrefabs( int iLevel )
    {
        // The unlock preloader ignores the scene argument, so an empty one is passed.
        m_pUnlockConversationPreloader.LoadPrefabsForLevel( iLevel, string.Empty );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private IEnumerator LoadPrefab( string strPrefabType, string strPathToPrefab, PreloaderThreadPriority eThreadPriority, PreloaderPrefabsContainer.PrefabLifespan eLifespan )
    {
        ResourceRequest pLoading = Resources.LoadAsync( strPathToPrefab );
        // The priority enum's numeric value is reused as Unity's async-operation priority, which
        // orders queued loads.
        pLoading.priority = (int)eThreadPriority;

        // The bucket uses Dictionary.Add, so this throws if the same type is already pending under
        // this priority.
        AddRequest( eThreadPriority, strPrefabType, pLoading );

        while ( !pLoading.isDone )
        {
            yield return new WaitForEndOfFrame();
        }
        // The asset is stored before the request is removed, so while loading a type is always
        // either pending or cached. The container also uses Dictionary.Add, and a path that loads
        // nothing stores null under the key.
        m_pLoaded.AddPrefab( eLifespan, strPrefabType, pLoading.asset );
        // Removes the type from every bucket, whatever priority it was requested with.
        RemoveRequestFromAllThreads( strPrefabType );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void AddRequest( PreloaderThreadPriority ePriority, string strPrefabType, ResourceRequest pRequest )
    {
        m_pActiveRequests[ ePriority ].Add( strPrefabType, pRequest );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void RemoveRequestFromAllThreads( string strLoaded )
    {
        foreach ( KeyValuePair<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> kvp in m_pActiveRequests )
        {
            if ( kvp.Value.ContainsKey( strLoaded ) )
            {
                kvp.Value.Remove( strLoaded );
            }
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void LoadSynchronous()
    {
        // Blocking fallback: loads the same four lists within the call using Resources.Load and
        // skips cached types. It leaves the request table and the preloaded flag untouched, so
        // later calls repeat the scan.
        LoadPrefabArraySync( PrefabPreloaderData.MENU_ESSENTIAL );
        LoadPrefabArraySync( PrefabPreloaderData.IN_GAME_ESSENTIAL );
        LoadPrefabArraySync( PrefabPreloaderData.UNLOCK_ESSENTIAL );
        LoadPrefabArraySync( PrefabPreloaderData.ENEMIES_TO_LOAD );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void LoadPrefabArraySync( PrefabToLoad[] pData )
    {
        for ( int i = 0; i < pData.Length; ++i )
        {
            if ( !m_pLoaded.ContainsPrefab( pData[ i ].strPrefabType ) )
            {
                m_pLoaded.AddPrefab( PreloaderPrefabsContainer.PrefabLifespan.Persistent, pData[ i ].strPrefabType, Resources.Load<Object>( pData[ i ].strPrefabPath ) );
            }
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public GameObject GetPrefab( Prefabs ePrefabType )
    {
        // The key is the enum member's name as ToString returns it.
        return GetPrefab( ePrefabType.ToString() );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public GameObject GetPrefab( string strPrefabType )
    {
        // Until LoadAsync has run, each lookup first blocks while all essential lists are loaded
        // or scanned.
        if ( !m_bPreloaded )
        {
            LoadSynchronous();
        }

        // Returns null for a type that is not in the container, including one whose async load is
        // still pending.
        return m_pLoaded.GetPrefab( strPrefabType );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public GameObject GetEnemy( EnemyTypes eEnemyType )
    {
        // Enemy keys are the type name prefixed with Enemy, so a member named X is looked up as
        // EnemyX.
        return GetPrefab( "Enemy" + eEnemyType.ToString() );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public bool IsLoadThreadComplete( PreloaderThreadPriority eThreadState )
    {
        // Also true for a priority that never had a request, so this cannot tell "not started"
        // apart from "finished".
        return ( m_pActiveRequests[ eThreadState ].Count == 0 );
    }
    
    //------------------------------------------------
    // 
    //------------------------------------------------
    public bool AreAllLoadThreadsComplete()
    {
        // True only when every priority bucket is empty.
        foreach ( KeyValuePair<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> kvp in m_pActiveRequests )
        {
            if ( kvp.Value.Count != 0 )
            {
                return false;
            }
        }

        return true;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public Material GetMaterial( Prefabs ePrefabType )
    {
        if ( !m_bPreloaded )
        {
            LoadSynchronous();
        }

        // Unlike GetPrefab, this reads only persistent entries and throws when the key is absent.
        return m_pLoaded.GetMaterial( ePrefabType );
    }
}
