/// <summary>
/// Hides a weapon by clearing its animator bool at construction. The command then completes at Init
/// when no animation is required, or on AnimationComplete otherwise, and it reacts to no other
/// message.
/// </summary>
public class KingHideWeaponCommand : KingCommandBase
{
  private const string ANIMATION_COMPLETE = "AnimationComplete";

  private bool m_bRequireAnimation;

  public KingHideWeaponCommand(UnityEngine.Animator pAnim, string strWeaponInController, bool bRequireAnimation) : base()
  {
    m_bRequireAnimation = bRequireAnimation;
    pAnim.SetBool(strWeaponInController, false);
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
    }
  }
}
