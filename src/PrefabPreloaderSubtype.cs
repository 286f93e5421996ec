using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// The parent class for PrefabPreloader functionality. For example, this is used to group certain
/// prefabs (tutorial prefabs, unlock sequence prefabs, ect) for ease of loading. These prefabs are loaded
/// when the level loads, then cleared from memory when the next level loads.
/// </summary>
public abstract class PrefabPreloaderSubtype
{
    /// <summary>
    /// Set by PrefabPreloader, which starts the actual load. The empty default makes calls harmless
    /// before that wiring is done.
    /// </summary>
    public System.Action<string,string,PreloaderThreadPriority,PreloaderPrefabsContainer.PrefabLifespan> LoadPrefab = ( strType, strPath, ePriority, eLifespan ) => {};

    /// <summary>
    /// Both objects are shared with PrefabPreloader and the other subtypes, so checks made here see
    /// loads started anywhere.
    /// </summary>
    protected PreloaderPrefabsContainer                                                                      m_pLoaded;
    protected Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>>                       m_pActiveRequests; 
    #region ABSTRACT
    //------------------------------------------------
    // 
    //------------------------------------------------
    public abstract void LoadPrefabsForLevel( int iLevel, string strSceneName );
    #endregion


    //------------------------------------------------
    // 
    //------------------------------------------------
    public PrefabPreloaderSubtype( PreloaderPrefabsContainer pLoaded, Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> pActiveRequests )
    {
        m_pLoaded         = pLoaded;
        m_pActiveRequests = pActiveRequests;
    }
}
