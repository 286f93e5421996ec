/*
 * Audio settings scroll opened from the settings menu. Awake runs the inherited Init, caches the
 * Animator and animation listener, and points the back button at Close. At the end of that frame
 * it gives input focus to the music slider head. Close plays the closing animation and hooks the
 * inherited OnCloseComplete onto the listener's completion event.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class MainMenuAudioSettings : MainMenuSettingsScroll
{   
    private Animator m_pAnim;
    private IntroScreenAnimationListener m_pAnimListener;

    private void Awake()
    {
        Init();

        m_pAnim = GetComponent<Animator>();
        m_pAnimListener = GetComponent<IntroScreenAnimationListener>();

        Button pBackButton = transform.FindChild("Mask/Background/BackButton").GetComponent<Button>();
        pBackButton.onClick.AddListener(() =>
        {
            Close();
        });

        CoroutineRunner.Execute(SelectInitialToggle(transform));
    }

    private IEnumerator SelectInitialToggle(Transform pScrollTrans)
    {
        yield return new WaitForEndOfFrame();

        Transform pMusicSlider = pScrollTrans.FindChild("Mask/Background/Music/Toggle/Slider/Head");
        EventSystem.current.SetSelectedGameObject(pMusicSlider.gameObject);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        base.Close();
        m_pAnim.Play("ScrollClose");
        m_pAnimListener.OnAnimationComplete += OnCloseComplete;
    }
}
