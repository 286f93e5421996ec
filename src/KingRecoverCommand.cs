/*
 * Sets bRecover on construction. When AnimationComplete arrives it clears the flag and completes,
 * while KingDying clears it without completing.
 */
using UnityEngine;

/* Command class. Init is called before the class is seeded into the update loop */
public class KingRecoverCommand : KingCommandBase
{
  /// <summary>
  /// The same name is checked by KingFireWeaponCommand, which spawns nothing while this flag is
  /// set.
  /// </summary>
  public const string RECOVER_ANIMATOR = "bRecover";
  private const string ANIMATION_COMPLETE = "AnimationComplete";

  private Animator m_pAnimator;

  public KingRecoverCommand(Animator pAnim) : base()
  {
    m_pAnimator = pAnim;
    m_pAnimator.SetBool(RECOVER_ANIMATOR, true);
  }

  public override void Update(float fDeltaTime)
  {
  }

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      case "KingDying":
        m_pAnimator.SetBool(RECOVER_ANIMATOR, false);
        break;
      case ANIMATION_COMPLETE:
        m_pAnimator.SetBool(RECOVER_ANIMATOR, false);
        CommandComplete();
        break;
    }
  }
}
