/*
 * Drives the in-game pause menu: pausing freezes pausable objects, sets animator flags to show the
 * menu or its settings panel, hides the main game UI, and moves keyboard or controller focus to a
 * matching control. ResumeGame only starts the hide animation; objects stay paused until
 * AnimOutComplete unpauses them and destroys the menu hierarchy, while restart and exit unpause at
 * once before leaving.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuController : MonoBehaviour
{
	private Animator m_pAnimator;

	private bool m_bPauseMenuShown;

	private UIAnimationController m_pUIAnimation;

	private CanvasGroup m_pPauseMenuGroup;

	private CanvasGroup m_pSettingsCanvasGroup;

	private PauseMenuNavigation m_pNavigation;

	private PauseComponent m_pPauseComponent;

	private void Awake()
	{
		this.m_pAnimator = base.GetComponent<Animator>();
		// Requires a scene object named UI carrying UIAnimationController, plus Mask and
		// SettingsMask children that have CanvasGroups.
		GameObject gameObject = GameObject.Find("UI");
		this.m_pUIAnimation = gameObject.GetComponent<UIAnimationController>();
		this.m_pPauseMenuGroup = base.transform.FindChild("Mask").GetComponent<CanvasGroup>();
		this.m_pSettingsCanvasGroup = base.transform.FindChild("SettingsMask").GetComponent<CanvasGroup>();
		this.m_pNavigation = PauseMenuNavigationResourceLocator.GetNavigation(base.transform, this);
		this.m_pPauseComponent = new PauseComponent();
	}

	private void Update()
	{
		this.m_pNavigation.Update(Time.deltaTime);
	}

	public void AnimOutComplete()
	{
		this.m_pPauseComponent.Unpause();
		// Destroys the grandparent object, so the menu must sit two levels below the root it tears
		// down.
		UnityEngine.Object.Destroy(base.transform.parent.parent.gameObject);
	}

	public void PauseGame()
	{
		this.m_pPauseComponent.Pause();
		this.m_pAnimator.SetBool("bShow", true);
		this.m_pUIAnimation.HideUIAnim();
		this.m_pNavigation.SelectButton("Resume");
	}

	public void ResumeGame()
	{
		// A disabled Animator does not evaluate its parameters, so it is re-enabled before bShow
		// is cleared.
		this.m_pAnimator.enabled = true;
		this.m_pAnimator.SetBool("bShow", false);
		this.m_pUIAnimation.ShowUIAnim();
	}

	public void RestartGame()
	{
		this.m_pPauseComponent.Unpause();
		HelperFuncs.ReloadLevel();
	}

	public void ExitGame()
	{
		this.m_pPauseComponent.Unpause();
		Singleton<GameTracker>.Instance.SendEvent("LevelQuit", null);
		LoadingScreen.StaticSceneLoad("LevelSelect");
	}

	public void ShowSettingsScreen()
	{
		// Only the settings group accepts pointer raycasts while settings are open;
		// HideSettingsScreen swaps them back.
		this.m_pPauseMenuGroup.blocksRaycasts = false;
		this.m_pSettingsCanvasGroup.blocksRaycasts = true;
		this.m_pAnimator.SetBool("bSettings", true);
		this.m_pNavigation.SelectButton("Music/Toggle/Slider/Head");
	}

	public void HideSettingsScreen()
	{
		this.m_pPauseMenuGroup.blocksRaycasts = true;
		this.m_pSettingsCanvasGroup.blocksRaycasts = false;
		this.m_pAnimator.SetBool("bSettings", false);
		this.m_pNavigation.SelectButton("Resume");
	}

	public bool IsVisisble()
	{
		return this.m_pAnimator.GetBool("bShow");
	}

	public bool IsSettingsVisible()
	{
		return this.m_pAnimator.GetBool("bSettings");
	}
}
