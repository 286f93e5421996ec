/*
 * Quit-confirmation pop-up whose open state is the Animator's bShow flag. Toggle opens it by
 * activating the container, moving UI selection to the cancel button and notifying listeners and
 * the exit responder. Closing restores the earlier selection and notifies them again. Confirm
 * quits the application.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class LevelSelectCloseConfirmPopUp : MonoBehaviour
{
    private Animator m_pAnim;
    private GameObject m_pPreviousSelected;
    private GameObject m_pContainer;
    private ExitPopUpOpenCloseResponder m_pOpenCloseResponder;

    public Action OnConfirmExitOpen = () => {};
    public Action OnConfirmExitClosed = () => {};

    void Awake()
    {
        m_pAnim = GetComponent<Animator>();
        m_pContainer = transform.FindChild("Container").gameObject;
        m_pOpenCloseResponder = ExitPopUpResponderResourceLocator.GetResponder();
    }

    public void ConfimClicked()
    {
        Application.Quit();
    }

    public void CancelClicked()
    {
        ClosePopUp();
    }

    public void Toggle()
    {
        if(m_pAnim.GetBool("bShow"))
        {
            ClosePopUp();
        }
        else
        {
            m_pContainer.SetActive(true);
            m_pAnim.SetBool("bShow",true);
            // The selection is saved before the cancel button takes focus, so ClosePopUp can give
            // it back.
            m_pPreviousSelected = EventSystem.current.currentSelectedGameObject;
            EventSystem.current.SetSelectedGameObject(transform.FindChild("Container/CancelButton").gameObject);
            OnConfirmExitOpen();
            m_pOpenCloseResponder.Open();
        }
    }

    private void ClosePopUp()
    {
        // The Container is not deactivated here; only the animator flag changes.
        m_pAnim.SetBool("bShow",false);

        if(m_pPreviousSelected != null)
        {
            EventSystem.current.SetSelectedGameObject(m_pPreviousSelected);
        }

        OnConfirmExitClosed();
        m_pOpenCloseResponder.Close();
    }
}
