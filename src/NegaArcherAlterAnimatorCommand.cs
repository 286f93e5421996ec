/*
 * Wraps a single animator change as a command. The constructor only stores the animator, the kind
 * of change and the parameter name. Init applies the change and completes at once, so Update has
 * nothing left to do.
 */
using UnityEngine;

public class NegaArcherAlterAnimatorCommand : NegaArcherCommandBase 
{
    //**************************************
    public enum AnimAlterationType
    {
        Trigger,
        SetBool,
        ClearBool
    };
    //**************************************
    private Animator m_pAnimator;
    private AnimAlterationType m_eAlterType;
    private string m_strParam;
    //**************************************
    public NegaArcherAlterAnimatorCommand(Animator pAnim, AnimAlterationType eType, string strParam)
    {
        m_pAnimator = pAnim;
        m_eAlterType = eType;
        m_strParam = strParam;
    }
    //**************************************
    public override void Init()
    {
        // Trigger fires a one-shot trigger, while SetBool and ClearBool set the named bool to true
        // or false.
        switch (m_eAlterType)
        {  
            case AnimAlterationType.Trigger:
			    m_pAnimator.SetTrigger(m_strParam);
            break;
            case AnimAlterationType.SetBool:
                m_pAnimator.SetBool(m_strParam, true);
            break;
            case AnimAlterationType.ClearBool:
                m_pAnimator.SetBool(m_strParam, false);
            break;
        }

        // Completion follows the change immediately, within the same Init call.
        CommandComplete();
    }
    //**************************************
    public override void Update(float fDeltaTime)
    {
    }
}
