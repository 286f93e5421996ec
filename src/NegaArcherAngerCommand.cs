/*
 * Plays the anger animation from construction until a message ends it. AngerComplete clears bAnger
 * and completes the command; CommandSwitch clears bAnger without completing; every other message
 * is ignored.
 */
using UnityEngine;


public class NegaArcherAngerCommand : NegaArcherCommandBase
{
    // ********************************************
    private const string ANGER_COMPLETE = "AngerComplete";
    // ********************************************
    private Animator m_pAnimtor;
    // ********************************************
    public NegaArcherAngerCommand(Animator pAnim)
    {
        m_pAnimtor = pAnim;
        // The flag is set in the constructor rather than in Init, so the animation starts as soon
        // as the command is built.
        pAnim.SetBool("bAnger", true);
    }
    // ********************************************
    public override void Update(float fDeltaTime)
    {
    }
    // ********************************************
    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case ANGER_COMPLETE:
				m_pAnimtor.SetBool("bAnger", false);
                CommandComplete();
            break;

            case "CommandSwitch":
                m_pAnimtor.SetBool("bAnger", false);
            break;
        }
    }
}
