/*
 * Base for king commands: each advances in Update, reacts to string messages and reports finishing
 * through CommandComplete, whose empty default handler makes invoking it with no subscriber
 * harmless.
 */
using System;
using UnityEngine;

public abstract class KingCommandBase
{
  public Action<int, string, Vector2> DamageWall = delegate { };
  public Action CommandComplete = delegate { };
  public Action ClearSortingData = delegate { };

  protected KingCommandBase() { }

  public virtual void Init() { }
  public abstract void Update(float fDeltaTime);
  public virtual void HandleMessage(string strMessage, object pParams) { }
}
