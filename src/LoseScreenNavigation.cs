/*
 * Per-frame navigation interface for the lose screen.
 */
using UnityEngine;

public abstract class LoseScreenNavigation
{
    public abstract void Update(float fDelta);
}
