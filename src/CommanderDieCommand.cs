/*
 * Starts the commander's death animation and forces each trebuchet in the list to die. It then
 * ignores all messages and never completes, which halts the controller's command loop.
 */
using System.Collections.Generic;
using UnityEngine;

public class CommanderDieCommand : CommanderCommandBase
{
    private List<TrebuchetController> m_pTrebuchets;

    public CommanderDieCommand(Animator pAnim, List<TrebuchetController> pTrebuchets)
    {
        pAnim.SetBool("bDead", true);
        foreach(TrebuchetController pTrebuchet in pTrebuchets)
        {
            pTrebuchet.ForceDeath();
        }
    }

    public override void Update(float fDeltaTime)
    {
        
    }

    public override void HandleMessage(string strMessage, object pParams)
    {
        
    }
}
