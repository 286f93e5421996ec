/*
 * Fires the trebuchet once. Init triggers the fire animation and plays the launch sound, a Fire
 * animation event invokes the Fire delegate, and AnimationComplete ends the command. Update does
 * nothing, so completion relies on that message.
 */
using UnityEngine;

public class TrebuchetShootCommand : TrebuchetCommandBase {

    const string FIRE = "Fire";

    private Animator m_pAnimator = null;

    public TrebuchetShootCommand(Animator pAnim)
    {
        m_pAnimator = pAnim;
    }

    public override void Init()
    {
        m_pAnimator.SetTrigger(FIRE);

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.TREBUCHET_FIRE);
    }

    public override void Update(float fDeltaTime)
    {

    }

    public override void HandleMessage(string strMessage, object pParams)
    {
        switch(strMessage)
        {
            case "AnimationComplete":
                CommandComplete();
                break;

            case FIRE:
                Fire();
                break;
        }
    }
}
