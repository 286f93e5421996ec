/*
 * Drives the credits screen by ticking a navigation object from a locator every frame. It loads
 * the "LevelSelect" scene with level ID -1 both when the credits finish and when skip is clicked.
 */
using UnityEngine;

public class CreditScreenController : MonoBehaviour 
{
	private CreditsScreenNavigation m_pNavigation;

	void Start()
	{
		m_pNavigation = CreditsScreenNavigationResourceLocator.GetNavigation(this);
	}

	void Update()
	{
		m_pNavigation.Update(Time.deltaTime);
	}

	private void LoadNextScene()
    {
		Singleton<LevelData>.Instance.SetLevelToLoadID(-1);
        LoadingScreen.StaticSceneLoad("LevelSelect");
    }

	public void OnCreditsComplete()
	{
		LoadNextScene();
	}

	public void OnSkipClicked()
	{
		LoadNextScene();
	}
}
