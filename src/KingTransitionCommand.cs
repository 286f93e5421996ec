/*
 * Runs the king's transformation once. Init completes immediately if bTransform is already set;
 * otherwise it sets the flag and forces death on every alive enemy. When AnimationComplete
 * arrives, it sends a KingTransformed event and completes.
 */
using System.Collections.Generic;
using UnityEngine;

public class KingTransitionCommand : KingCommandBase
{
  private const string ANIMATION_COMPLETE = "AnimationComplete";

  private Animator m_pAnimator;
  private KingEnemyCreatorComponent m_pEnemies;

  public KingTransitionCommand(Animator pAnim, KingEnemyCreatorComponent pEnemies) : base()
  {
    m_pAnimator = pAnim;
    m_pEnemies = pEnemies;
  }

  public override void Init()
  {
    if (m_pAnimator.GetBool("bTransform"))
    {
      CommandComplete();
    }
    else 
    {
      m_pAnimator.SetBool("bTransform", true);

      // A fresh object carrying a DummyWeapon is passed to ForceDeath as the weapon.
      GameObject pDummyObject = new GameObject();
      DummyWeapon pDummy = pDummyObject.AddComponent<DummyWeapon>();

      List<GameObject> pEnemies = m_pEnemies.GetAliveEnemies();
      // The loop always takes element 0 and removes nothing itself, so it ends only when
      // ForceDeath takes the enemy out of this list.
      while (pEnemies.Count > 0)
      {
        var pEnemy = pEnemies[0].GetComponent<InstantlyKillableEnemy>();
        pEnemy.ForceDeath(pDummy);
      }
    }
  }

  public override void Update(float fDeltaTime)
  {}

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      case ANIMATION_COMPLETE:
        Singleton<GameTracker>.Instance.SendEvent("KingTransformed", null);
        CommandComplete();
        break;
    }
  }
}
