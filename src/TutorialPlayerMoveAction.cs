/*
 * Moves the player vertically to a Y position read from the XML, through the PlayerController on
 * the PlayerContainer object.
 */
using UnityEngine;

public class TutorialPlayerMoveAction : TutorialAction
{
    public const string PLAYER_MOVE_TYPE = "MovePlayer";
    private float fYPos;

    public TutorialPlayerMoveAction(float fYPos)
    {
        this.fYPos = fYPos;
    }

    public override void DoAction(object pParams)
    {
        // The lookup is by exact object name; if no such object exists, the move is skipped with
        // an error.
        GameObject pPlayer = GameObject.Find("PlayerContainer");
        if (pPlayer == null)
        {
            Debug.LogError("Tutorial: Unable to move player, player not in scene");
            return;
        }

        PlayerController pPlayerController = pPlayer.GetComponent<PlayerController>();
        pPlayerController.MovePlayerTo(fYPos);
    }
}
