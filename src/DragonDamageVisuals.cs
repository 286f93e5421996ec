/*
 * Shows damage on a dragon object by looking up child paths under its transform. The first pattern
 * reveals a black-eye child, and the second swaps both wings and their outlines to broken-wing
 * sprites from the Dragon sprite sheet.
 */
using UnityEngine;

public class DragonDamageVisuals {

    GameObject m_pDragon;

    public DragonDamageVisuals(GameObject pDragon)
    {
        m_pDragon = pDragon;
    }

    public void DamagePattern1()
    {
        // FindChild returns null when the path is missing, and the next call would then throw, so
        // the dragon's hierarchy must match these paths.
        Transform pEye = m_pDragon.transform.FindChild("Dragon/Head/HeadTop/BlackEye");
        pEye.gameObject.SetActive(true);
    }

    public void DamagePattern2()
    {
        Transform pLeftWing = m_pDragon.transform.FindChild("Dragon/Body/LeftWing");
        pLeftWing.GetComponent<SpriteRenderer>().sprite = HelperFuncs.GetSpriteInSpriteSheet("Dragon", "LeftBrokenWing");

        Transform pLeftWingOutline = pLeftWing.FindChild("LeftWingOutline");
        pLeftWingOutline.GetComponent<SpriteRenderer>().sprite = HelperFuncs.GetSpriteInSpriteSheet("Dragon", "LeftBrokenWing_o");


        Transform pRightWing = m_pDragon.transform.FindChild("Dragon/Body/RightWing");
        pRightWing.GetComponent<SpriteRenderer>().sprite = HelperFuncs.GetSpriteInSpriteSheet("Dragon", "RightWingBroken");


        Transform pRightWingOutline = pRightWing.FindChild("RightWingOutline");
        pRightWingOutline.GetComponent<SpriteRenderer>().sprite = HelperFuncs.GetSpriteInSpriteSheet("Dragon", "RightWingBroken_O");
    }
}
