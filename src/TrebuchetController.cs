/*
 * Controls a trebuchet enemy and its peasant through one current command. Initialise creates the
 * fire component, spawns the peasant under EnemyPositions/Back, then idles with an endless wait.
 * Callers can switch straight to a move command, or supply a shoot pattern that becomes a
 * wait-then-shoot pair for each entry. Each completed command pulls the next one from the pattern
 * until it runs out; the trebuchet then idles again and OnPatternComplete fires. Animation events
 * reach the current command through SendMessageToCommand.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrebuchetController : EnemyBase {

    public const string ANIMATION_COMPLETE = "AnimationComplete";
    private const float DIST_TO_BOTTOM = 0.9f;

    private TrebuchetCommandBase m_pCurrentCommand = null;
    private TrebuchetFireComponent m_pFireComponent;
    private TrebuchetPeasantController m_pPeasant;

    //Pattern Stuff
    private int m_iCommandIndex = 0;
    private List<TrebuchetCommandBase> m_pCurrentPattern;

    public System.Action OnPatternComplete = () => {};

    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM, EnemyTypes.Trebuchet);

        m_pFireComponent = new TrebuchetFireComponent(transform);

        CreateEnemy();

        // Subtracting frame times from float.MaxValue never brings it to zero, so the trebuchet
        // idles until a pattern or a move replaces this command.
        SwitchCommand(new TrebuchetWaitCommand(m_pPeasant, float.MaxValue));
    }

    void CreateEnemy()
    {
        GameObject pPeasantTrebuchetResource = Resources.Load<GameObject>("Trebuchet/PeasantTrebuchetContainer");
        GameObject pPeasantHolder = (GameObject)Instantiate(pPeasantTrebuchetResource);
        pPeasantHolder.transform.SetParent(transform.FindChild("EnemyPositions/Back"), false);

        m_pPeasant = pPeasantHolder.GetComponent<TrebuchetPeasantController>();
    }

    void SwitchCommand(TrebuchetCommandBase pNewCommand)
    {
        pNewCommand.CommandComplete += CommandComplete;
        pNewCommand.Fire += m_pFireComponent.FireWeapon;
        // Init runs at switch time, before the command becomes current, so a shoot command starts
        // its animation and sound right here.
        pNewCommand.Init();

        m_pCurrentCommand = pNewCommand;
    }

    void CommandComplete()
    {
        if (m_pCurrentPattern != null)
        {
            // For a pattern {1.5, 0.5} the list is wait 1.5, shoot, wait 0.5, shoot. Each
            // completion takes the next entry, and after the fourth switch the index wraps and the
            // pattern is cleared, so the next completion idles and raises OnPatternComplete.
            SwitchCommand(m_pCurrentPattern[m_iCommandIndex]);
            IncreaseCommandIndex();
        }
        else
        {
            DefaultToIdle();

            OnPatternComplete();
        }
    }

    void IncreaseCommandIndex()
    {
        m_iCommandIndex++;

        if (m_iCommandIndex >= m_pCurrentPattern.Count)
        {
            m_iCommandIndex = 0;
            m_pCurrentPattern = null;
        }
    }

    void DefaultToIdle()
    {
        SwitchCommand(new TrebuchetWaitCommand(m_pPeasant, float.MaxValue));
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        m_pCurrentCommand.Update(fDeltaTime);
    }

    public void SendMessageToCommand(string strMessage)
    {
        switch(strMessage)
        {
            default:
                m_pCurrentCommand.HandleMessage(strMessage, null);
                break;
        }
    }

    /*
     * Basic Movement
     */
    public TrebuchetCommandBase MoveForward(TrebuchetPosition ePos)
    {
        TrebuchetMoveForwardCommand pNewCommand = new TrebuchetMoveForwardCommand(transform, m_pAnimator, ePos, m_pPeasant);

        SwitchCommand(pNewCommand);

        return pNewCommand;
    }

    public TrebuchetCommandBase MoveBackward(TrebuchetPosition ePos)
    {
        TrebuchetMoveBackwardCommand pNewCommand = new TrebuchetMoveBackwardCommand(transform, m_pAnimator, ePos, m_pPeasant);

        SwitchCommand(pNewCommand);

        return pNewCommand;
    }

    /*
     * Pattern creation
     */
    public void SupplyShootPattern(float[] pShootPattern)
    {
        m_pCurrentPattern = new List<TrebuchetCommandBase>();
        m_iCommandIndex = 0;

        for (int i = 0; i < pShootPattern.Length;i++)
        {
            TrebuchetCommandBase pNewWaitCommand = new TrebuchetWaitCommand(m_pPeasant, pShootPattern[i]);
            m_pCurrentPattern.Add(pNewWaitCommand);

            TrebuchetCommandBase pNewShootCommand = new TrebuchetShootCommand(m_pAnimator);
            m_pCurrentPattern.Add(pNewShootCommand);
        }

        CommandComplete();
    }

    public void ForceDeath()
    {
        EnemyDead(gameObject, EnemyTypes.Trebuchet);
    }
}
