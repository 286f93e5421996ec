/*
 * Adds a PlatformEvents component to the given persistent GameObject.
 */
using UnityEngine;

class PlatformEventsResourceLocator
{
    public static void CreatePlatformEvents(GameObject pPersist)
    {
        pPersist.AddComponent<PlatformEvents>();
    }
}
