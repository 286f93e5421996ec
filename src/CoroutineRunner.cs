/*
 * Gives static access to coroutines hosted by the most recently awakened CoroutineRunner; with
 * none alive, Execute returns null and Stop does nothing.
 */
using UnityEngine;
using System.Collections;

public class CoroutineRunner : MonoBehaviour 
{
	private static CoroutineRunner m_pInstance;
	
	void Awake()
	{
		m_pInstance = this;
	}
	
	
	public static Coroutine Execute(IEnumerator pCoroutine)
	{
		if(m_pInstance)
		{
			return m_pInstance.StartCoroutine(pCoroutine);
		}
		
		return null;
	}
	
	public static void Stop(Coroutine pCoroutine)
	{
		if(m_pInstance)
		{
			m_pInstance.StopCoroutine(pCoroutine);
		}
	}
	
	
}
