/*
 * Base for pausable score keepers: hit notifications do nothing by default, so a subclass
 * overrides only what it counts, and every subclass reports its score as a float.
 */
using UnityEngine;

public abstract class ScoreManager : PausableObject
{
    //------------------------------------------------
    // 
    //------------------------------------------------
    public virtual void HitEnemy( int iDamage )
    {
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public virtual void HitCastle( int iAttackStrength, string strAttackType, Vector2 pPosition )
    {

    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public abstract float GetScore();
}
