/*
 * On construction, puts the king into its dead animator state, sets the weight of animator layer 4
 * to zero and stops the back cogs' animator. After that it does nothing per frame and only answers
 * TriggerEndConversation by sending a KingNearDeath event.
 */
using UnityEngine;

public class KingDieCommand : KingCommandBase
{
  private const string TRIGGER_END_CONVERSATION = "TriggerEndConversation";

  public KingDieCommand(Animator pAnim, Transform pTrans) : base()
  {
    pAnim.SetBool("bDead", true);
    pAnim.SetLayerWeight(4, 0);
    pTrans.FindChild("KingAndThrone/Throne/BackCogs").GetComponent<Animator>().enabled = false;
  }

  public override void Update(float fDeltaTime)
  {}

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch(strMessage)
    {
      case TRIGGER_END_CONVERSATION:
        Singleton<GameTracker>.Instance.SendEvent("KingNearDeath", null);
        break;
    }
  }
}
