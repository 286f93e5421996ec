/*
 * Resolution settings scroll that lets the player step through screen sizes and apply one with a
 * full-screen choice. Start runs the inherited Init, wires the buttons, builds the list of allowed
 * resolutions, finds the current size in that list and shows the live screen size. Previous and
 * Next move a wrapping index through the list and refresh the label. Apply sets the chosen size,
 * then sets it again at frame end with the toggle's full-screen state. Close plays the closing
 * animation and chains the inherited OnCloseComplete to its end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class MainMenuResolutionSettings : MainMenuSettingsScroll
{
    /// <summary>
    /// A resolution is left out of the list if its width or its height is below this many pixels.
    /// </summary>
    private const int MIN_SCREEN_SIZE = 400;    

    private Animator m_pAnim;    

    private IntroScreenAnimationListener m_pAnimListener;

    private UIToggleComponent m_pFullScreen;

    private Text m_pResolutionText;

    private List<Resolution> m_pAvailableResolutions;

    /// <summary>
    /// Index into m_pAvailableResolutions of the entry that is shown and applied;
    /// PreviousResolution and NextResolution wrap it so it stays in range.
    /// </summary>
    private int m_iCurrentResolutionIndex;

    private void Start()
    {
        Init();

        m_pAnim = GetComponent<Animator>();
        m_pAnimListener = GetComponent<IntroScreenAnimationListener>();

        SetUpUI();

        // The list must exist before SetInitialResolutionIndex searches it. The label then shows
        // the real screen size, even when that size is not in the list.
        CreateResolutionList();
        SetInitialResolutionIndex();
        SetResolutionText(Screen.width, Screen.height);

        CoroutineRunner.Execute(SelectInitialToggle(transform));
    }

    private void CreateResolutionList()
    {
        m_pAvailableResolutions = new List<Resolution>();

        for (int i = 0; i < Screen.resolutions.Length; i++)
        {
            // Both sides must reach the minimum: 640 x 360 is dropped because 360 < 400, while 800
            // x 600 is kept.
            if (Screen.resolutions[i].width >= MIN_SCREEN_SIZE && Screen.resolutions[i].height >= MIN_SCREEN_SIZE)
            {
                m_pAvailableResolutions.Add(Screen.resolutions[i]);
            }
        }
    }

    private void SetInitialResolutionIndex()
    {
        // Falls back to the first entry when no listed resolution matches the current screen size
        // exactly.
        m_iCurrentResolutionIndex = 0;
        for(int i = 0; i < m_pAvailableResolutions.Count; i++)
        {
            if(m_pAvailableResolutions[i].width == Screen.width)
            {
                if(m_pAvailableResolutions[i].height == Screen.height)
                {
                    m_iCurrentResolutionIndex = i;
                    break;
                }
            }
        }
    }

    private void SetUpUI()
    {
        Transform pBackground = transform.FindChild("Mask/Background");

        Button pBackButton = pBackground.FindChild("BackButton").GetComponent<Button>();
        pBackButton.onClick.AddListener(() =>
        {
            Close();
        });

        m_pResolutionText = pBackground.FindChild("Resolution/ResText").GetComponent<Text>();

        Button pPreviousButton = pBackground.FindChild("Resolution/ResText/PreviousResolution").GetComponent<Button>();
        pPreviousButton.onClick.AddListener(() =>
        {
            PreviousResolution();
        });

        Button pNextButton = pBackground.FindChild("Resolution/ResText/NextResolution").GetComponent<Button>();
        pNextButton.onClick.AddListener(() =>
        {
            NextResolution();
        });

        m_pFullScreen = pBackground.FindChild("Full Screen/Toggle").GetComponent<UIToggleComponent>();
        // The toggle starts at the current full-screen state, so Apply keeps that state unless the
        // player changes the toggle.
        m_pFullScreen.SetInitialValue(Screen.fullScreen);

        Button pApplyButton = pBackground.FindChild("Apply/Background").GetComponent<Button>();
        pApplyButton.onClick.AddListener(() =>
        {
            Apply();
        });
    }

    private IEnumerator SelectInitialToggle(Transform pScrollTrans)
    {
        // Waits for the end of the frame, then gives input focus to the NextResolution button.
        yield return new WaitForEndOfFrame();

        Transform pMusicSlider = pScrollTrans.FindChild("Mask/Background/Resolution/ResText/NextResolution");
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

    private void UpdateResolutionText()
    {
        // Formats the list entry as width X height, for example 1280 X 720.
        Resolution pRes = m_pAvailableResolutions[m_iCurrentResolutionIndex];
        m_pResolutionText.text = pRes.width + " X " + pRes.height;
    }

    private void SetResolutionText(int iWidth, int iHeight)
    {
        m_pResolutionText.text = iWidth + " x " + iHeight;
    }

    private void PreviousResolution()
    {
        // Steps back with wrap-around: from index 0 in a list of 5 it moves to 4.
        m_iCurrentResolutionIndex--;
        if (m_iCurrentResolutionIndex < 0)
        {
            m_iCurrentResolutionIndex = m_pAvailableResolutions.Count - 1;
        }

        UpdateResolutionText();
    }

    private void NextResolution()
    {
        m_iCurrentResolutionIndex++;
        // Wraps past the end: index 4 of 5 becomes 5, and 5 % 5 = 0.
        m_iCurrentResolutionIndex = m_iCurrentResolutionIndex % m_pAvailableResolutions.Count;

        UpdateResolutionText();
    }

    private void Apply()
    {
        Resolution pRes = m_pAvailableResolutions[m_iCurrentResolutionIndex];
        // First applies the size while keeping the current full-screen mode; DelayedSetFullScreen
        // applies the toggle's mode at frame end.
        Screen.SetResolution(pRes.width, pRes.height, Screen.fullScreen);

        CoroutineRunner.Execute(DelayedSetFullScreen(pRes.width, pRes.height));
    }

    private IEnumerator DelayedSetFullScreen(int iNewWidth, int iNewHeight)
    {
        // Applies the same size again after the frame ends, this time with the full-screen state
        // read from the toggle at that moment.
        yield return new WaitForEndOfFrame();
        Screen.SetResolution(iNewWidth, iNewHeight, m_pFullScreen.IsOn());
    }
}
