/*
 * Adds the three renderers under the Chicken/Boom child in the order Background, Middle, Front; a
 * missing Chicken or Boom child makes Load throw a NullReferenceException.
 */
using UnityEngine;

public class ChickenSpriteOrder : ChildSpritesOrder
{
    public ChickenSpriteOrder() : base()
    {

    }

    #region Methods

    public override void Load()
    {
        var chicken = transform.FindChild("Chicken");

        var boom = chicken.FindChild("Boom");
        m_pSpriteList.Add(boom.FindChild("Background").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(boom.FindChild("Middle").GetComponent<SpriteRenderer>());
        m_pSpriteList.Add(boom.FindChild("Front").GetComponent<SpriteRenderer>());
    }
    #endregion
}
