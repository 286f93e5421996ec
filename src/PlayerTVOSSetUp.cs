/*
 * Configures the player's input for the level about to load: TimeTrial levels cap input at
 * MoveAttackNoSwipe and switch into that mode, and other level types are left unchanged.
 */
using UnityEngine;

public class PlayerTVOSSetUp : PlayerSetUp
{
    public override void SetUp( Transform pPlayer )
    {
        int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
        AllLevelData.Level pLevel = AllLevelData.GetInstance().GetData()[iLevelID];
        string strLevelType = pLevel.strLevelType;

        if ( strLevelType == "TimeTrial" )
        {
            PlayerInputController pInputController = pPlayer.GetComponent<PlayerInputController>();
            pInputController.SetMaxInputAllowedForLevel( PlayerInputController.InputTypes.MoveAttackNoSwipe );
            pInputController.ChangeState( PlayerInputController.InputTypes.MoveAttackNoSwipe, string.Empty );
        }
    }
}
