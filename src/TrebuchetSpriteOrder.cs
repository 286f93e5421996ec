/*
 * Builds the inherited m_pSpriteList for a trebuchet by looking up SpriteRenderer components under
 * the Trebuchet child and appending them in a fixed sequence. Outlines of the base, the four
 * wheels and the arm come first. Then come the back wheel pieces and every sprite of the peasant
 * found under EnemyPositions/Back. The arm, stone, cup, base and front wheel pieces follow.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrebuchetSpriteOrder : ChildSpritesOrder
{
    /* Public */

    public TrebuchetSpriteOrder () {}

    public override void Load ()
    {
        /* Trebuchet */

        Transform Trebuchet = transform.FindChild ("Trebuchet");

        // Transform.FindChild returns null for a missing name, so any renamed or absent child
        // makes the following call throw instead of skipping that sprite.
        Transform TrebuchetBase = Trebuchet.FindChild ("Base");
            m_pSpriteList.Add (TrebuchetBase.FindChild ("BaseOutline").GetComponent <SpriteRenderer> ());

        Transform TrebuchetWheelLeftFront = TrebuchetBase.FindChild ("WheelLeftFront");
            m_pSpriteList.Add (TrebuchetWheelLeftFront.FindChild ("WheelOutline").GetComponent <SpriteRenderer> ());

        Transform TrebuchetWheelRightFront = TrebuchetBase.FindChild ("WheelRightFront");
            m_pSpriteList.Add (TrebuchetWheelRightFront.FindChild ("WheelOutline").GetComponent <SpriteRenderer> ());

        Transform TrebuchetWheelLeftBack = TrebuchetBase.FindChild ("WheelLeftBack");
            m_pSpriteList.Add (TrebuchetWheelLeftBack.FindChild ("WheelOutline").GetComponent <SpriteRenderer> ());

        Transform TrebuchetWheelRightBack = TrebuchetBase.FindChild ("WheelRightBack");
            m_pSpriteList.Add (TrebuchetWheelRightBack.FindChild ("WheelOutline").GetComponent <SpriteRenderer> ());

        Transform TrebuchetArm = Trebuchet.FindChild ("Arm");
            m_pSpriteList.Add (TrebuchetArm.FindChild ("ArmOutline").GetComponent <SpriteRenderer> ());

        /* Peasant */

        TrebuchetPeasantSpriteOrder Peasant = transform.FindChild ("EnemyPositions/Back").GetChild (0).GetComponent <TrebuchetPeasantSpriteOrder> ();

        /* Order */

        m_pSpriteList.Add (TrebuchetWheelLeftBack.FindChild ("WheelBack").GetComponent <SpriteRenderer> ());
        // Back wheels: both WheelBack pieces precede both WheelFront pieces, the same pattern used
        // later for the front wheels.
        m_pSpriteList.Add (TrebuchetWheelRightBack.FindChild ("WheelBack").GetComponent <SpriteRenderer> ());
        m_pSpriteList.Add (TrebuchetWheelLeftBack.FindChild ("WheelFront").GetComponent <SpriteRenderer> ());
        m_pSpriteList.Add (TrebuchetWheelRightBack.FindChild ("WheelFront").GetComponent <SpriteRenderer> ());

        // AddRange copies whatever the peasant's list holds at this moment, placing it after the
        // back wheels and before the arm.
        m_pSpriteList.AddRange (Peasant.GetSpriteList ());

        m_pSpriteList.Add (TrebuchetArm.GetComponent <SpriteRenderer> ());

        m_pSpriteList.Add (Trebuchet.FindChild ("Stone").GetComponent <SpriteRenderer> ());
        m_pSpriteList.Add (TrebuchetArm.FindChild ("Cup").GetComponent <SpriteRenderer> ());
        m_pSpriteList.Add (TrebuchetBase.GetComponent <SpriteRenderer> ());
        // The front wheels end the list, after the base.
        m_pSpriteList.Add (TrebuchetWheelLeftFront.FindChild ("WheelBack").GetComponent <SpriteRenderer> ());
        m_pSpriteList.Add (TrebuchetWheelRightFront.FindChild ("WheelBack").GetComponent <SpriteRenderer> ());
        m_pSpriteList.Add (TrebuchetWheelLeftFront.FindChild ("WheelFront").GetComponent <SpriteRenderer> ());
        m_pSpriteList.Add (TrebuchetWheelRightFront.FindChild ("WheelFront").GetComponent <SpriteRenderer> ());
    }
}
