/*
 * Runs the horn blower. It walks in to x = 20 at speed 1, then walks on while buffing nearby
 * enemies until x = 10, then stands still and keeps buffing. Command changes follow the type of
 * the command that just finished rather than an order table, and the stop command never completes.
 * A persistent trumpet sound follows the blower, gets louder as it nears x = 20, and is destroyed
 * when the blower dies.
 */
using UnityEngine;

public class HornBlowerController : EnemyBase 
{
    public const string HORN_BLOWER_SPEED_MODIFIER = "HornBlower";
    public const string HORN_BLOWER_DIE_MESSAGE = "HornBlowerDie";
    public const float SPEED_BOOST = 2.5f;
    /// <summary>
    /// Assigned in Start, not in Initialise.
    /// </summary>
    private HornBlowerCommandBase m_pCurrentCommand;
    private int m_iCommandIndex;
    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;
    private const int SOUND_TWEEN_DISTANCE = 10;
	
    
    //Sounds
    private PersistentSoundEffects m_pHornSound;

    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.HornBlower);
        EnemyDying += DyingCallback;

        //Setup sounds
        m_pHornSound = new PersistentSoundEffects(gameObject, SoundEffectPaths.TRUMPET); 
    }
	
    private void Start()
    {
        //Start entering loop
        SwitchCommand(new HornBlowerWalkToAttackAreaCommand(transform, m_pAnimator, 20.0f, 1.0f));
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        //Update sound volume
        m_pHornSound.Update(CalculateTrumpetVolume());

        if(m_bIsPaused)
            return;

        //Update current command
        m_pCurrentCommand.Update(fDeltaTime);
    }

    private float CalculateTrumpetVolume()
    {
        // Volume example: at x = 25 the clamped distance is 5, giving a volume of 0.5. At x = 30
        // or beyond the volume is 0, and at x = 20 or less it is 1.
        float fClampedDist = Mathf.Clamp(transform.position.x - 20.0f, 0.0f, SOUND_TWEEN_DISTANCE);

        return 1.0f - (fClampedDist/SOUND_TWEEN_DISTANCE);
    }

    private void SwitchCommand(HornBlowerCommandBase pNewCommand)
    {
        pNewCommand.CommandComplete += CommandComplete;
        m_pCurrentCommand = pNewCommand;
    }

    private void CommandComplete()
    {
        //Stopped after walking to point
        if(m_pCurrentCommand is HornBlowerWalkToAttackAreaCommand)
        {
            //Move in a bit and stop (while buffing an area)
            SwitchCommand(new HornBlowerWalkCommand(transform, m_pAnimator, m_pEnemyStats));
        }
        else if(m_pCurrentCommand is HornBlowerWalkCommand)
        {
            SwitchCommand(new HornBlowerStopCommand(transform, m_pAnimator));
        }
    }

    private void IncreaseCommandIndex()
    {
        //Loop back to the beginning of the commands if we've reached the end
        m_iCommandIndex++;

        if(m_iCommandIndex >= ExecutionerCommands.ORDER.Length)
            m_iCommandIndex = 0;
    }

    private void DyingCallback(GameObject pEnemy)
    {
        //Remove speed boost
        m_pCurrentCommand.HandleMessage(HORN_BLOWER_DIE_MESSAGE);

        SwitchCommand(new HornBlowerDieCommand(m_pAnimator));

        //Sound
        m_pHornSound.Destroy();
    }

    public void EndDeathAnim()
    {
        // The coin is placed one unit left of the blower.
        CreateCoin(new Vector2(transform.position.x - 1.0f, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.HornBlower);
    }

    public void SendMessageToCommand(string strMessage)
    {
        m_pCurrentCommand.HandleMessage(strMessage);
    }
}
