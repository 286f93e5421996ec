/*
 * Relays calls into actions: DamageCastle raises OnDamageWall and DestroySelf raises
 * OnExplodeAnimComplete, both of which BombController subscribes to. StartExploding sets the
 * exploding flag.
 */
using UnityEngine;

public class BombAnimationController : MonoBehaviour
{
    public System.Action OnDamageWall = () => { };
    public System.Action OnExplodeAnimComplete = () => { };

    public void DestroySelf()
    {
        OnExplodeAnimComplete();
    }

    public void DamageCastle()
    {
        OnDamageWall();
    }

    public void StartExploding()
    {
        GetComponent<Animator>().SetBool("bExploding", true);
    }
}
