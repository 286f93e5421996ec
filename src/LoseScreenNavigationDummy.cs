/*
 * Lose-screen navigation that ignores every frame update.
 */
using UnityEngine;

public class LoseScreenNavigationDummy : LoseScreenNavigation
{
    public override void Update(float fDelta)
    {
    }
}
