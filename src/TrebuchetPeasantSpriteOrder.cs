/*
 * Builds a new renderer list on every call for the BasicEnemy hierarchy, twelve entries: four
 * outlines, then legs, body, head, face and hair, then both hands.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrebuchetPeasantSpriteOrder : SpriteOrderContainer
{
    public override List<Renderer> GetSpriteList()
    {
        List<Renderer> spriteList = new List<Renderer>();

        Transform basicEnemy = transform.FindChild("BasicEnemy");

        Transform body = basicEnemy.FindChild("Body");

        spriteList.Add(body.FindChild("BodyOutline").GetComponent<SpriteRenderer>());

        Transform head = basicEnemy.FindChild("Head");

        // The head outline is looked up under the name HeadlineOutline; if no child has that name,
        // FindChild returns null and this line throws.
        spriteList.Add(head.FindChild("HeadlineOutline").GetComponent<SpriteRenderer>());
        spriteList.Add(body.FindChild("LeftLeg/LeftLegOutline").GetComponent<SpriteRenderer>());
        spriteList.Add(body.FindChild("RightLeg/RightLegOutline").GetComponent<SpriteRenderer>());
        spriteList.Add(body.FindChild("LeftLeg/LeftLeg").GetComponent<SpriteRenderer>());
        spriteList.Add(body.FindChild("RightLeg/RightLeg").GetComponent<SpriteRenderer>());
        spriteList.Add(body.FindChild("Body").GetComponent<SpriteRenderer>());
        spriteList.Add(head.FindChild("Head").GetComponent<SpriteRenderer>());
        spriteList.Add(head.FindChild("Face").GetComponent<SpriteRenderer>());
        spriteList.Add(head.FindChild("Hair").GetComponent<SpriteRenderer>());
        // Hand and RightHand are both direct children of BasicEnemy and take the last indices, 10
        // and 11.
        spriteList.Add(basicEnemy.FindChild("Hand").GetComponent<SpriteRenderer>());
        spriteList.Add(basicEnemy.FindChild("RightHand").GetComponent<SpriteRenderer>());


        return spriteList;
    }
}
