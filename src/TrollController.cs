/*
 * Drives the troll enemy as a sequence of commands. Initialise sets up health, colliders and a
 * difficulty's command pattern, then starts with a walk to the right. When a command signals
 * CommandComplete, the controller clears it up and builds the next one from the pattern, switching
 * to the half-health pattern once health falls to half. Hits arrive from TrollColliders: health
 * damage goes to the base class, and damage amounts go to the active command as messages. Death
 * swaps in TrollDieCommand, and EndDeathAnim drops coins and reports the troll dead.
 */
using UnityEngine;

public class TrollController : EnemyBase
{
    public const string TROLL_ANIMATION_COMPLETE    = "AnimationComplete";
    public const string TROLL_ARMOUR_DAMAGE         = "TrollArmourDamage";
    public const string TROLL_DAMAGE                = "TrollDamage";
    public const string TROLL_DAMAGE_WALL           = "DamageWall";
    public const string TROLL_DIE                   = "TrollDie";

    private const float DIST_TO_BOTTOM_OF_ENEMY     = 2;

    public enum TrollType
    {
        Easy,
        Hard
    }
    public TrollType m_eDifficulty;

    private TrollCommandBase                    m_pCurrentCommand;
    private int                                 m_iCommandIndex;
    private TrollColliders                      m_pColliders;
    private TrollCommand[]                      m_pCommandOrder;
    private TrollDifficultyPattern              m_pDifficulty;

	public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Troll);
        EnemyDying += DyingCallback;
        m_pHealth.ShowHealtBar();
        // Subscribing here routes part damage into DamageEnemy and damage amounts into the current
        // command.
        m_pColliders                    = new TrollColliders(transform);
        m_pColliders.TrollDamaged       += TakeDamage;
        m_pColliders.TrollAttackedOrDamaged += TrollAttacked;
        m_pDifficulty                   = TrollDifficultyResourceLocator.GetDifficulty(m_eDifficulty);
        m_pCommandOrder                 = m_pDifficulty.GetRegularPattern();
        // The opening walk is built directly, so the pattern is first read when this walk
        // completes.
        SwitchCommand(new TrollWalkCommand(m_pAnimator, transform, TrollPosition.Right));
    }
    
    protected override void UpdateEnemy(float fDeltaTime)
    {
        if (m_bIsPaused)
            return;

        m_pCurrentCommand.Update(fDeltaTime);
    }

    private void SwitchCommand(TrollCommandBase pNewCommand)
    {
		// The command's completion and wall hits are routed back here. Callers clear up the
		// outgoing command before calling this.
		pNewCommand.CommandComplete 			+= CommandComplete;
        pNewCommand.DamageWall                  += HitCastleWall;
        m_pCurrentCommand 						= pNewCommand;
    }

    private void CommandComplete()
    {
        if (m_pCurrentCommand != null)
            m_pCurrentCommand.ClearUp();

		TrollCommand                    	pNextCommand	= GetNextCommand();

		// Each pattern entry maps to one new command. Walk entries differ only in their target
		// position, and summon entries only in their enemy type.
		switch (pNextCommand)
		{
            case TrollCommand.WalkWall:
            {
				SwitchCommand(new TrollWalkCommand(m_pAnimator, transform, TrollPosition.Castle));
				break;
			}
			case TrollCommand.WalkRight:
			{
				SwitchCommand(new TrollWalkCommand(m_pAnimator, transform, TrollPosition.Right));
				break;
			}
            case TrollCommand.WalkCastleBottom:
            {
                SwitchCommand(new TrollWalkCommand(m_pAnimator, transform, TrollPosition.CastleBottom));
                break;
            }
            case TrollCommand.Idle:
            {
                SwitchCommand(new TrollStandIdleCommand(m_pAnimator, 1));
                break;
            }
            case TrollCommand.IdleRightArm:
            {
                SwitchCommand(new TrollStandIdleCommand(m_pAnimator, 2));
                break;
            }
			case TrollCommand.AttackClub:
			{
				SwitchCommand(new TrollClubAttackCommand(transform, m_pAnimator));
				break;
			}
			case TrollCommand.AttackDropKick:
			{
                SwitchCommand(new TrollDropKickCommand(transform, m_pAnimator));
				break;
			}
			case TrollCommand.AttackHeadbutt:
			{
                SwitchCommand(new TrollHeadbuttCommand(transform, m_pAnimator));
				break;
			}
			case TrollCommand.AttackKick:
			{
                SwitchCommand(new TrollKickCommand(transform, m_pAnimator));
				break;
			}
			case TrollCommand.SummonDwarves:
			{
                SwitchCommand(new TrollSummonEnemiesCommand(m_pAnimator, EnemyTypes.Dwarf));
				break;
			}
            case TrollCommand.SummonPeasants:
            {
                SwitchCommand(new TrollSummonEnemiesCommand(m_pAnimator, EnemyTypes.BasicEnemy));
                break;
            }
            case TrollCommand.SummonExecutioners:
            {
                SwitchCommand(new TrollSummonEnemiesCommand(m_pAnimator, EnemyTypes.Executioner));
                break;
            }
            case TrollCommand.SummonWizards:
            {
                SwitchCommand(new TrollSummonEnemiesCommand(m_pAnimator, EnemyTypes.Wizard));
                break;
            }
            case TrollCommand.SummonHornBlower:
            {
                SwitchCommand(new TrollSummonEnemiesCommand(m_pAnimator, EnemyTypes.HornBlower));
                break;
            }
		}
    }

	private TrollCommand GetNextCommand()
	{
        // Arrays compare by reference, so the switch fires only while the stored array is the one
        // GetRegularPattern returns. With iHealth 1000, it fires at health 500 or less. The index
        // then advances one extra step into the half-health array, wrapping to 0 past its end.
        if (m_pCommandOrder == m_pDifficulty.GetRegularPattern() && m_pHealth.GetHealth() <= m_pEnemyStats.iHealth / 2f)
        {
            m_pCommandOrder = m_pDifficulty.GetHalfHealthPattern();
            IncreaseCommandIndex();
        }

		// m_iCommandIndex keeps its place when the pattern changes, so the half-health pattern is
		// entered part-way through rather than from its start.
		TrollCommand pNextCommand = m_pCommandOrder[m_iCommandIndex];
        
		IncreaseCommandIndex();
		return pNextCommand;
	}

	private void IncreaseCommandIndex()
	{
		++m_iCommandIndex;

		// Wrapping to 0 makes each pattern loop: with length 4, the index runs 0, 1, 2, 3, 0.
		if (m_iCommandIndex >= m_pCommandOrder.Length)
		{
			m_iCommandIndex = 0;
		}
	}

	public void SendMessageToCommand(string strMessage)
	{
		// Messages sent this way carry an empty parameter string.
		m_pCurrentCommand.HandleMessage(strMessage, string.Empty);
	}

	private void TakeDamage(Weapon pWeapon, WeaponTypes eWeaponType)
	{
        DamageEnemy(eWeaponType,pWeapon);
	}

    private void TrollAttacked(float fArmourDamage, float fRegularDamage)
    {
        // Both messages are always sent, one of them often with zero, so commands must tolerate
        // zero damage. The damage is rounded to the whole number that the commands' int.Parse reads.
        m_pCurrentCommand.HandleMessage(TROLL_DAMAGE, Mathf.RoundToInt(fRegularDamage).ToString());
        m_pCurrentCommand.HandleMessage(TROLL_ARMOUR_DAMAGE, Mathf.RoundToInt(fArmourDamage).ToString());
    }

	private void DyingCallback(GameObject pEnemy)
	{
        // The outgoing command is cleared first, so it can undo its own animator state before the
        // death walk starts.
        if (m_pCurrentCommand != null) 
            m_pCurrentCommand.ClearUp();
        
        SwitchCommand(new TrollDieCommand(m_pAnimator, transform));
	}

	public void EndDeathAnim()
	{
		// Coins are spawned one unit left of the troll, in the amount given by its enemy stats.
		CreateCoin( new Vector2( transform.position.x - 1,transform.position.y ), m_pEnemyStats.iCoins );
		EnemyDead(gameObject, EnemyTypes.Troll);
	}
}
