/*
 * Relays the end of the projectile's hit animation by calling ProjectileDie on the
 * WizardProjectileController of its parent object.
 */
using UnityEngine;

public class WizardProjectileAnimationController : MonoBehaviour
{
    public void ProjectileHitComplete()
    {
        transform.parent.GetComponent<WizardProjectileController>().ProjectileDie();
    }
}
