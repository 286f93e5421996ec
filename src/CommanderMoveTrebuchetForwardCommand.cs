/*
 * Sends each of the five trebuchets forward to ForwardPos1 to ForwardPos5 and completes once all
 * five move commands report completion. The list must hold at least five trebuchets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommanderMoveTrebuchetForwardCommand : CommanderCommandBase
{
    private int m_iMovementsCompleted;

    public CommanderMoveTrebuchetForwardCommand(List<TrebuchetController> pTrebuchets)
    {
        for (int iIndex = 0; iIndex < CommanderController.TREBUCHETS; iIndex++)
        {
            TrebuchetPosition ePos = (TrebuchetPosition)Enum.Parse(typeof(TrebuchetPosition), "ForwardPos" + (iIndex + 1));
            TrebuchetCommandBase pMoveCommand = pTrebuchets[iIndex].MoveForward(ePos);
            pMoveCommand.CommandComplete += MoveComplete;
        }
    }

    public override void Update(float fDeltaTime)
    {
    }

    private void MoveComplete()
    {
        m_iMovementsCompleted++;
        // Using == raises CommandComplete only on exactly the fifth report.
        if (m_iMovementsCompleted == CommanderController.TREBUCHETS)
        {
            CommandComplete();
        }
    }
}
