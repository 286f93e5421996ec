/*
 * A composite command that runs when the boss changes pattern. It builds a route from the nearest
 * preset position to CentreBack, then hides one raised weapon or stance flag, plays the anger
 * command, waits half a second, and finally raises its own CommandComplete. It owns a private list
 * of subcommands and an index; each subcommand's completion starts the next one, and Update and
 * HandleMessage are passed to whichever subcommand is current. The list is built and the first
 * subcommand started inside the constructor.
 */
using System.Collections.Generic;
using UnityEngine;

public class NegaArcherSafeMoveToNextPattern : NegaArcherCommandBase
{
    Transform m_pTransform;
    private Animator m_pAnimator;

    /// <summary>
    /// Index of the next subcommand to start, not of the running one.
    /// </summary>
    private int m_iCommandIndex;
    private List<NegaArcherCommandBase> m_pCommands;

    private NegaArcherCommandBase m_pCurrentCommand;

    public NegaArcherSafeMoveToNextPattern(Transform pTransform, Animator pAnimator)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;

        m_pCommands = CreateCommandList();

        m_pAnimator.SetBool("Rest", false);

        // The list always holds at least the move, anger and wait entries, so this call starts the
        // first subcommand and cannot complete inside the constructor, before the owner has
        // subscribed to CommandComplete.
        SubCommandComplete();
    }

    private List<NegaArcherCommandBase> CreateCommandList()
    {
        List<NegaArcherCommandBase> pCommands = new List<NegaArcherCommandBase>();

        // The route first moves onto the nearest preset point, so the following legs start from a
        // known spot.
        NegaArcherPosition ePos = GetClosestPosition();

        pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, ePos ) );

        // Each case appends waypoints leading to CentreBack; for example, from TopBaleFront the
        // route is TopBaleFront, TopBack, TopBaleBack, CentreBack. CentreBack adds nothing because
        // the first move already ends there.
        switch( ePos )
        {
            case NegaArcherPosition.BottomBack:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.BottomBaleBack:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.BottomBaleFront:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.BottomForward ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.BottomBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.BottomForward:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.BottomBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.CentreBack:
            break;
            case NegaArcherPosition.CentreFront:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.PumpkinPoint1:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.PumpkinPoint2:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.PumpkinPoint3:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.PumpkinPoint4:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.TopBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack) );
            break;
            case NegaArcherPosition.PumpkinPoint5:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.TopBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.PumpkinPoint6:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.BottomBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack) );
            break;
            case NegaArcherPosition.PumpkinPoint7:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.BottomBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack) );
            break;
            case NegaArcherPosition.TopBack:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.TopBaleBack:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.TopBaleFront:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.TopBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.TopBaleBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;
            case NegaArcherPosition.TopForward:
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.TopBack ) );
                pCommands.Add( new NegaArcherMoveCommand(m_pAnimator, m_pTransform, NegaArcherPosition.CentreBack ) );
            break;

        }

        // Only the first raised flag, in the order bow, spear, crossbow, defence, pumpkin, is
        // cleared, so at most one hide step is added.
        NegaArcherCommandBase pHideWeaponCommand = GetHideWeaponCommand();
        if ( pHideWeaponCommand != null )
        {
            pCommands.Add(pHideWeaponCommand);
        }

        pCommands.Add( new NegaArcherAngerCommand( m_pAnimator ) );
        pCommands.Add( new NegaArcherWaitCommand( m_pAnimator, 0.5f ) );

        return pCommands;
    }

    private NegaArcherCommandBase GetHideWeaponCommand()
    {
        if ( m_pAnimator.GetBool("bBow") )
        {
            return new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bBow" );
        }
        else if ( m_pAnimator.GetBool("bSpear") )
        {
            return new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bSpear" );
        }
        else if ( m_pAnimator.GetBool("bCrossbow") )
        {
            return new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bCrossbow" );
        }
        else if ( m_pAnimator.GetBool("bDefence") )
        {
            return new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bDefence" );
        }
        else if ( m_pAnimator.GetBool("bPumpkin") )
        {
            return new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bPumpkin" );
        }

        return null;
    }

    private NegaArcherPosition GetClosestPosition()
    {
        // The magnitude of (MaxValue, MaxValue) overflows to infinity, so the first finite
        // distance always replaces it. Because the comparison is strict, a tie keeps the earlier
        // enum value.
        Vector2 pDist = 
            new Vector2(float.MaxValue, float.MaxValue);
        NegaArcherPosition eClosestPos = NegaArcherPosition.BottomBack;
        foreach ( NegaArcherPosition ePos in System.Enum.GetValues( typeof(NegaArcherPosition) ) )
        {
            Vector2 pNewDist = (Vector2)m_pTransform.position - NegaArcherPositions.POSITIONS[(int)ePos];

            if ( pNewDist.magnitude < pDist.magnitude )
            {
                pDist = pNewDist;
                eClosestPos = ePos;
            }
        }

        return eClosestPos;

    }

    public override void Update(float fDeltaTime)
    {
        // The delta time arrives already scaled by the controller, so it is passed on unchanged.
        m_pCurrentCommand.Update(fDeltaTime);
    }

    private void SwitchCommand(NegaArcherCommandBase pNewCommand)
    {
        // Subscribing here makes each subcommand's completion advance the chain.
        pNewCommand.CommandComplete += SubCommandComplete;

        m_pCurrentCommand = pNewCommand;
    }

    private void SubCommandComplete()
    {
        // With four entries, indices 0 to 3 start each one in turn; the fifth completion finds the
        // index equal to Count and signals the owner.
        if ( m_iCommandIndex < m_pCommands.Count )
        {
            NegaArcherCommandBase pNextCommand = m_pCommands[m_iCommandIndex];
            SwitchCommand( pNextCommand );
            // The index is advanced before Init so that a subcommand finishing during Init
            // re-enters with the next index instead of restarting itself.
            IncreaseIndex();
            pNextCommand.Init();
        }
        else
        {
            CommandComplete();
        }
    }

    private void IncreaseIndex()
    {
        // The guard caps the index at Count.
        if ( m_iCommandIndex < m_pCommands.Count )
        {
            m_iCommandIndex++;
        }
    }

    public override void HandleMessage( string strMessage )
    {
        // Animation messages such as PlantedPumpkin reach only the running subcommand.
        m_pCurrentCommand.HandleMessage( strMessage );
    }
}
