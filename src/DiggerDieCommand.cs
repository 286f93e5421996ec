/*
 * Final digger command: it sets the death animation flag once and ignores updates and messages, so
 * it never completes.
 */
using UnityEngine;

public class DiggerDieCommand : DiggerCommandBase {

	public DiggerDieCommand(Animator pAnimator)
    {
        pAnimator.SetBool("bDead", true);
    }

    public override void Update(float fDeltaTime) { }

    public override void HandleMessage(string strMessage) { }
}
