/*
 * Gives each of the five trebuchets its own row of the chosen fire pattern, row i to trebuchet i.
 * It completes once all five have raised OnPatternComplete, so the pattern needs at least five
 * rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class CommanderTrebuchetShootPatternCommand : CommanderCommandBase
{
    private int m_iShootingsCompleted;

    public CommanderTrebuchetShootPatternCommand(List<TrebuchetController> pTrebuchets, float[][] pShootPattern)
    {
        for (int iIndex = 0; iIndex < CommanderController.TREBUCHETS; iIndex++)
        {
            pTrebuchets[iIndex].SupplyShootPattern(pShootPattern[iIndex]);
            pTrebuchets[iIndex].OnPatternComplete += ShootComplete;
        }
    }

    public override void Update(float fDeltaTime)
    {
        
    }

    private void ShootComplete()
    {
        m_iShootingsCompleted++;
        if (m_iShootingsCompleted == CommanderController.TREBUCHETS)
        {
            CommandComplete();
        }
    }
}
