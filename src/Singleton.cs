/*
 * Lazily builds T with its public parameterless constructor; RecreateInstance makes the next read
 * build a fresh one.
 */
using System;

public class Singleton<T>
{
	
	private static T _instance;
	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (T) Activator.CreateInstance(typeof(T));
			}
			
			return _instance;
		}
	}


	public static void RecreateInstance()
	{
		_instance = default(T);
		
	}
}
