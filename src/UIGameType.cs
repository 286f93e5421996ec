/*
 * Layouts hold a fixed array of UI components and forward each frame's delta and the hide event to
 * all of them in array order. The boss layout builds four.
 */
using UnityEngine;

public abstract class UIGameType
{
    protected UIComponent[] m_pComponents;

    protected UIGameType() { }

    public virtual void Update(float fDelta)
    {
        if(m_pComponents != null)
        {
            foreach (UIComponent pComponent in m_pComponents)
            {
                pComponent.Update(fDelta);
            }
        }
    }

    public virtual void OnHideUI()
    {
        // Unlike Update, this assumes the array has been built.
        foreach(UIComponent pComponent in m_pComponents)
        {
            pComponent.OnHide();
        }
    }
}

public class UIGameTypeBoss : UIGameType
{

	public UIGameTypeBoss()
    {
        m_pComponents = new UIComponent[4];
        m_pComponents[0] = new UICastleHealthComponent(); ;
        m_pComponents[1] = new UICoinComponent();
        m_pComponents[2] = new UIStarInfoComponent();
        m_pComponents[3] = UIComponentPauseResourceLocator.GetComponent();
    }
}
