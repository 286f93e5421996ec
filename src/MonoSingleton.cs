/*
 * Lazily resolves T on a shared object named Persist, creating that object with DontDestroyOnLoad
 * if it is absent and adding T if it is missing.
 */
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : Component
{
	private static T _instance;
	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject pObj = GameObject.Find("Persist");
				
				if(pObj == null)
				{
					pObj = new GameObject("Persist");
					DontDestroyOnLoad(pObj);
				}
				
				//There can only be one (bad)
				_instance = pObj.GetComponent<T>();
				if(_instance == null)
				{
					_instance = pObj.AddComponent<T>();
				}
			}
			
			return _instance;
		}
	}

   	protected void Init ()
    {

		_instance = Instance;
    }

	public static void RecreateInstance()
	{

		// The next Instance read searches for or creates the component again.
		_instance = null;
	}
}
