/*
 * Empty MonoBehaviour that PlatformEventsResourceLocator attaches to the persistent object.
 */
using UnityEngine;

class PlatformEvents : MonoBehaviour
{
}
