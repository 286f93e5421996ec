using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Orders the level's sprites by depth: the lower a sprite's bottom edge, the nearer it is drawn.
/// Each sprite takes a block of sort orders, one per child renderer, in its child sprite order.
/// </summary>
public class SpriteSortingController
{
    public void SortSprites(List<SortableSprite> pSprites)
    {
        // Sprites are never taken out of the list when they are destroyed, so they are dropped
        // here.
        pSprites.RemoveAll(pSprite => pSprite == null);

        // Highest bottom first, so it gets the lowest orders and is drawn furthest back.
        pSprites.Sort((pA, pB) => pB.GetBottomYPos().CompareTo(pA.GetBottomYPos()));

        int iOrder = 0;
        foreach (SortableSprite pSprite in pSprites)
        {
            pSprite.SetStartSortOrder(iOrder);

            List<Renderer> pChildSprites = pSprite.GetChildSprites();
            for (int i = 0; i < pChildSprites.Count; i++)
            {
                pChildSprites[i].sortingOrder = pSprite.GetStartSortOrder() + i;
            }

            iOrder += pChildSprites.Count;
        }
    }
}
