/*
 * Creates one shared instance on the first GetInstance call; it holds an AllLevelData.Level
 * reference.
 */
using UnityEngine;

public class PersistentData
{
	private static PersistentData m_pInstance;
	
	public AllLevelData.Level pCurrentLevel;
	
	public static PersistentData GetInstance()
	{
		if(m_pInstance  == null)
		{
			m_pInstance = new PersistentData();
		}
		return m_pInstance;
	}
}
