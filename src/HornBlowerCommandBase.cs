/*
 * Base for horn blower commands. Each command gets completion and wall-damage events and an
 * optional message hook. A shared helper adds or removes the horn blower's speed buff on every
 * other enemy in the level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public abstract class HornBlowerCommandBase
{
    /// <summary>
    /// Empty delegates, so raising these without listeners does not throw.
    /// </summary>
    public Action<int, string> DamageWall = delegate {};
    public Action CommandComplete = delegate {}; 
    private const float AREA_OF_INFLUENCE = 9.0f;

    public abstract void Update(float fDeltaTime);

    public virtual void HandleMessage(string strMessage)
    {
    }

    protected void EnableSpeedBoost(Transform pTransform, bool bEnable)
    {
        // Every call scans all level objects, so its cost grows with the number of objects in the
        // level.
        List<GameObject> pEnemies = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator().GetLevelObjects();

        foreach(GameObject pEnemyLevelObject in pEnemies)
        {
            //Check for enemies
            EnemyBase pEnemy = pEnemyLevelObject.GetComponent<EnemyBase>();

            if(pEnemy != null)
            {
                // Horn blowers never buff one another.
                if(!(pEnemy is HornBlowerController))
                {
                    //Check if we are meant to be enabling speed boost in this frame
                    if(bEnable)
                    {
                        // Both a straight-line distance under 9 and the ellipse test with 9 and
                        // 5.0 must pass. An enemy 8 units away that fails the ellipse test loses
                        // the buff.
                        if(((pTransform.position - pEnemy.transform.position).magnitude < AREA_OF_INFLUENCE) && HelperFuncs.PointInElipse(pTransform.position, AREA_OF_INFLUENCE, 5.0f, pEnemyLevelObject.transform.position))
                        {
                            //add speed modifier
                            pEnemy.AddSpeedModifier(HornBlowerController.HORN_BLOWER_SPEED_MODIFIER, HornBlowerController.SPEED_BOOST, pTransform);
                        }
                        else
                        {
                            //remove speed modifier
                            pEnemy.RemoveSpeedModifier(HornBlowerController.HORN_BLOWER_SPEED_MODIFIER, pTransform);
                        }
                    }
                    else
                    {
                        //remove speed modifier
                        pEnemy.RemoveSpeedModifier(HornBlowerController.HORN_BLOWER_SPEED_MODIFIER, pTransform);
                    }
                }
            }
        }
    }
}
