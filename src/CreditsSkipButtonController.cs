/*
 * Reveals a skip button on click for three seconds and then hides it and clears UI selection. The
 * pause/cancel input loads "LevelSelect" at any time, whether or not the button is shown.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CreditsSkipButtonController : MonoBehaviour 
{
	private const float SHOW_TIME = 3.0f;

	private Animator m_pAnim;
	private float m_fRemainingShowTime;

	void Start () 
	{
		m_pAnim = GetComponent<Animator>();
	}
	
	void Update () 
	{
		if(m_fRemainingShowTime > 0)
		{
			m_fRemainingShowTime -= Time.deltaTime;
			// Clamping to zero lets the exact check below fire once the timer runs out, e.g. 0.01
			// left minus a 0.016 frame gives 0, not -0.006.
			m_fRemainingShowTime = Mathf.Max(0, m_fRemainingShowTime);

			if(m_fRemainingShowTime == 0.0f)
			{
				HideCreditsButton();
			}
		}

		if(InputMapper.PauseAndCancelDown())
		{
			Skip();
		}
	}

	public void OnClicked()
	{
		m_pAnim.SetBool("bShow", true);
		m_fRemainingShowTime = SHOW_TIME;
	}

	public void Skip()
	{
		Singleton<LevelData>.Instance.SetLevelToLoadID(-1);
        LoadingScreen.StaticSceneLoad("LevelSelect");
	}

	private void HideCreditsButton()
	{
		m_pAnim.SetBool("bShow", false);
		EventSystem.current.SetSelectedGameObject(null);
	}
}
