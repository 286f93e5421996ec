/*
 * Clears the weapon, pumpkin and defence flags and sets bDead; this final command never calls
 * CommandComplete.
 */
using UnityEngine;

public class NegaArcherDieCommand : NegaArcherCommandBase
{
    public NegaArcherDieCommand( Animator pAnim )
    {
        pAnim.SetBool("bBow", false);
        pAnim.SetBool("bSpear", false);
        pAnim.SetBool("bCrossbow", false);
        pAnim.SetBool("bPumpkin", false);
        pAnim.SetBool("bDefence", false);

        pAnim.SetBool("bDead", true);
    }

    public override void Update(float fDeltaTime)
    { }
}
