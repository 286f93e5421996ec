/*
 * Holds loaded Resources objects by string key in two dictionaries, one for persistent entries and
 * one for the current level's entries. Lookups search both and prefer the level entry when a key
 * is in both. Clearing affects only the level set.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreloaderPrefabsContainer
{
    /// <summary>
    /// Chooses which dictionary AddPrefab writes to, and so whether ClearLevelPrefabs removes the
    /// entry.
    /// </summary>
    public enum PrefabLifespan
    {
        Persistent,
        Level
    }

    private Dictionary<string, Object>                                                                     m_pLoaded;
    private Dictionary<string, Object>                                                                     m_pLevelPrefabsLoaded;

    //------------------------------------------------
    // Public
    //------------------------------------------------
    public PreloaderPrefabsContainer()
    {
        m_pLoaded            = new Dictionary<string, Object>();
        m_pLevelPrefabsLoaded = new Dictionary<string, Object>();
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public void AddPrefab( PrefabLifespan eLifespan, string strKey, Object pPrefab )
    {
        switch( eLifespan )
        {
            case PrefabLifespan.Persistent:
                // Dictionary.Add throws ArgumentException if the key is already in this lifespan's
                // dictionary, though the same key may exist in the other one.
                m_pLoaded.Add( strKey, pPrefab );
            break;

            case PrefabLifespan.Level:
                m_pLevelPrefabsLoaded.Add( strKey, pPrefab );
            break;
        }
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public void ClearLevelPrefabs()
    {
        // Replaces the level dictionary with a fresh one; persistent entries are kept.
        m_pLevelPrefabsLoaded = new Dictionary<string, Object>();
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public bool ContainsPrefab( string strKey  )
    {
        return ( m_pLoaded.ContainsKey( strKey ) ||  m_pLevelPrefabsLoaded.ContainsKey( strKey ) );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public GameObject GetPrefab( string strKey )
    {
        if ( m_pLevelPrefabsLoaded.ContainsKey( strKey ) )
        {
            // Explicit cast: a stored object that is not a GameObject throws InvalidCastException,
            // and a stored null comes back as null.
            return (GameObject)m_pLevelPrefabsLoaded[ strKey ];
        }
        else if ( m_pLoaded.ContainsKey( strKey ) )
        {
            return (GameObject)m_pLoaded[ strKey ];
        }

        // A missing key gives null rather than an exception.
        return null;
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public Material GetMaterial( Prefabs ePrefabType  )
    {
        // Reads only persistent entries; a missing key throws KeyNotFoundException, and a
        // non-Material entry throws InvalidCastException.
        return (Material) m_pLoaded[ ePrefabType.ToString() ];
    }
}
