/*
 * Sets the weapon's animator bool as soon as it is built. At Init it finishes at once when no
 * animation is required; otherwise it waits for AnimationComplete.
 */
using UnityEngine;

public class KingEquipWeaponCommand : KingCommandBase
{
  private const string ANIMATION_COMPLETE = "AnimationComplete";

  private Animator m_pAnimator;
  private string m_strWeaponInController;
  private bool m_bRequireAnimation;

  public KingEquipWeaponCommand(Animator pAnim, string strWeaponInController, bool bRequireAnimation) : base()
  {
    m_pAnimator = pAnim;
    m_strWeaponInController = strWeaponInController;
    m_bRequireAnimation = bRequireAnimation;
    pAnim.SetBool(strWeaponInController, true);
  }

  public override void Init()
  {
    if (!m_bRequireAnimation)
    {
      CommandComplete();
    }
  }

  public override void Update(float fDeltaTime)
  {}

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      case ANIMATION_COMPLETE: CommandComplete(); break;
      // Dying clears the weapon bool without completing the command.
      case "KingDying": m_pAnimator.SetBool(m_strWeaponInController, false); break;
    }
  }
}
