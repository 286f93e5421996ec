/*
 * Collects the king's sprite renderers into a list with outline renderers first and filled parts
 * after, so list position is the only ordering it returns. GetSpriteList walks a fixed child
 * hierarchy by name from this object: Head holds Hair and Crown, Body holds both legs, and the two
 * hands sit directly under the root.
 */
using UnityEngine;
using System.Collections.Generic;

public class KingSpriteOrder : SpriteOrderContainer
{
    public override List<Renderer> GetSpriteList()
    {
        // A new list is built on every call, so each call repeats all seventeen lookups: eight
        // outlines at indices 0 to 7, then nine parts at 8 to 16.
        List<Renderer> spriteList = new List<Renderer>();

        // If a child is missing, FindChild returns null and the next call on it throws, so
        // renaming a prefab child stops this method.
        Transform head = transform.FindChild("Head");

        spriteList.Add(head.FindChild("HeadOutline").GetComponent<SpriteRenderer>());

        Transform hair = head.FindChild("Hair");
        spriteList.Add(hair.FindChild("HairOutline").GetComponent<SpriteRenderer>());

        Transform crown = head.FindChild("Crown");
        spriteList.Add(crown.FindChild("CrownOutline").GetComponent<SpriteRenderer>());

        Transform body = transform.FindChild("Body");
        spriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform leftLeg = body.FindChild("LeftLeg");
        spriteList.Add(leftLeg.FindChild("LeftLegOutline").GetComponent<SpriteRenderer>());

        Transform rightLeg = body.FindChild("RightLeg");
        spriteList.Add(rightLeg.FindChild("RightLegOutline").GetComponent<SpriteRenderer>());

        Transform leftHand = transform.FindChild("LeftHand");
        spriteList.Add(leftHand.FindChild("LeftHandOutline").GetComponent<SpriteRenderer>());

        Transform rightHand = transform.FindChild("RightHand");
        spriteList.Add(rightHand.FindChild("RightHandOutline").GetComponent<SpriteRenderer>());

        // FindChild searches only direct children, so leftLeg.FindChild("LeftLeg") returns the
        // sprite child with that name, not the leg transform itself.
        spriteList.Add(leftLeg.FindChild("LeftLeg").GetComponent<SpriteRenderer>());

        spriteList.Add(rightLeg.FindChild("RightLeg").GetComponent<SpriteRenderer>());

        spriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());

        spriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());

        spriteList.Add(crown.FindChild("Crown").GetComponent<SpriteRenderer>());

        spriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());

        spriteList.Add(hair.FindChild("Hair").GetComponent<SpriteRenderer>());

        spriteList.Add(leftHand.FindChild("LeftHand").GetComponent<SpriteRenderer>());

        spriteList.Add(rightHand.FindChild("RightHand").GetComponent<SpriteRenderer>());



        return spriteList;
    }
}
