/*
 * Runs three jumps in a row, from CentreBack to JumpPos1, then to JumpPos2, then to JumpPos3, and
 * chains them by subscribing to each jump's CommandComplete. Update and most messages go straight
 * to the current jump. KingDamaged messages instead add up damage and cancel the whole dash once
 * the total reaches DAMAGE_TO_CANCEL. The constructor already starts the first jump, so the dash
 * itself needs no Init.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class KingDashCommand : KingCommandBase
{
  private const int DAMAGE_TO_CANCEL = 100;

  private Transform m_pTransform;
  private Animator m_pAnimator;

  private int m_iCommandIndex;

  private List<KingCommandBase> m_pCommands;
  private KingCommandBase m_pCurrentCommand;
  
  private int m_iDamageTaken;

  public KingDashCommand(Transform pTransform, Animator pAnimator) : base()
  {
    m_pTransform = pTransform;
    m_pAnimator = pAnimator;
    m_pCommands = CreateCommandList();
    // The first jump's Init runs here, during construction, so it checks the king's position as it
    // stands when the dash is created.
    SubCommandComplete();
  }

  private List<KingCommandBase> CreateCommandList()
  {
    return new List<KingCommandBase>() { 
      new KingJumpCommand(m_pAnimator, m_pTransform, KingPosition.CentreBack, KingPosition.JumpPos1),
      new KingJumpCommand(m_pAnimator, m_pTransform, KingPosition.JumpPos1, KingPosition.JumpPos2),
      new KingJumpCommand(m_pAnimator, m_pTransform, KingPosition.JumpPos2, KingPosition.JumpPos3)
    };
  }

  public override void Update(float fDeltaTime)
  {
    m_pCurrentCommand.Update(fDeltaTime);
  }

  private void SwitchCommand(KingCommandBase pNewCommand)
  {
    pNewCommand.CommandComplete += SubCommandComplete;
    m_pCurrentCommand = pNewCommand;
  }

  private void SubCommandComplete()
  {
    if (m_iCommandIndex < m_pCommands.Count)
    {
      // The switch and the index increase must come before Init. A jump that finds the king off
      // its start point completes inside Init, which re-enters this method, and that call must see
      // the next index.
      KingCommandBase pNextCommand = m_pCommands[m_iCommandIndex];
      SwitchCommand(pNextCommand);
      IncreaseIndex();
      pNextCommand.Init();
    }
    else
    {
      // Reached once the index equals the list count of three, so the dash reports itself done.
      CommandComplete();
    }
  }

  private void IncreaseIndex()
  {
    if (m_iCommandIndex < m_pCommands.Count)
    {
      ++m_iCommandIndex;
    }
  }

  private void Cancel()
  {
    // The current jump is told ForceQuit so it clears its bJump flag before the dash reports
    // completion.
    m_pCurrentCommand.HandleMessage("ForceQuit", null);
    CommandComplete();
  }

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      // The parameter is cast to int. Hits of 60 and 45 total 105, which reaches 100 and cancels
      // the dash.
      case "KingDamaged": m_iDamageTaken += (int)pParams;
        if (m_iDamageTaken >= DAMAGE_TO_CANCEL)
          Cancel();
        break;
      default: m_pCurrentCommand.HandleMessage(strMessage, pParams);
        break;
    }
  }
}
