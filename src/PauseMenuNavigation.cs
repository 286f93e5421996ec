/*
 * Default pause-menu navigation: no per-frame work, and selecting any button just clears the
 * selection.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PauseMenuNavigation
{
    public virtual void Update(float fDelta)
    {
    }

    public virtual void SelectButton(string strButtonName)
    {
        EventSystem.current.SetSelectedGameObject(null);
    }
}
