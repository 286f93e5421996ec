using UnityEngine;
using System;

public class ThroneBombController : KingProjectile
{
    private enum State
    { 
        Normal,
        Exploding,
        DestroyedByPlayer
    }

    private const string ATTACK_TYPE = "Bomb";
    private const float SPEED = 4.0f;                           // Speed of movement
    
    private BombAnimationController m_pAnims;                   // Animations for bomb
    private State m_pState;                                     // Current state of bomb

    /// <summary>
    /// Sets up the bomb's animator, sorting and animation callbacks.
    /// </summary>
    void Awake()
    {
        // A zero distance puts the bomb's sort point at its centre.
        Initialise(transform.FindChild("BombPrefab").GetComponent<Animator>(), 0);
        LevelCreator pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevel.AddObjectToSortables(this);
        m_pAnims = transform.FindChild("BombPrefab").GetComponent<BombAnimationController>();
        m_pAnims.OnExplodeAnimComplete += DestroySelf;
        m_pAnims.OnDamageWall += WallAttacked;
        // The bomb starts out moving; once it leaves Normal it stops and waits for the animation
        // callbacks.
        m_pState = State.Normal;
    }

    /// <summary>
    /// Moves bomb in the left hand direction
    /// </summary>
    void Update()
    {
        if (m_bIsPaused)
        {
            return;
        }

        Vector2 pNewPos;

        switch (m_pState)
        {
            case State.Normal:                                                      //Normal state is moving to the left
                //Find new x position based on speed and deltatime
                pNewPos = new Vector2(
                    (transform.position.x - (Time.deltaTime * SPEED)),
                    transform.position.y);
                transform.position = pNewPos;
                break;
            default:
                break;
        }
    }

    // Destroys itself when the explosion animation is finished
    public void DestroySelf()
    {
        Destroy(this.gameObject);
    }

    // Damages castle wall
    public void WallAttacked()
    {
        // Blast damage counts only for bombs that reached the castle, not for bombs the player
        // destroyed. These bombs also dealt damage on contact, so the castle takes two hits from
        // one bomb.
        if (m_pState == State.Exploding)
        {
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.EXPLOSION);
            HitCastle(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, this.transform.position);
        }
    }
    /// <summary>
    /// Calls when a collider is hit - it checks to see if it the bomb hits the player or castle
    /// it reacts according to the object it hits
    /// </summary>
    /// <param name="other">Collider the bomb hits</param>
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only a moving bomb reacts to a collision, so the explosion starts only once.
        if (m_pState != State.Normal) //Return of bomb is not fire-able
        {
            return;            
        }

        // Detect if the collider is the player's castle
        if (other.name == "Castle")
        {
            m_pAnims.StartExploding();
            m_pState = State.Exploding;
            HitCastle(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, this.transform.position);
            // The return skips the weapon check, so touching the castle always counts as a castle
            // hit.
            return;
        }


        // Loops through all weapon types. If the hit collider is a weapon type, it gets the appropriate weapon component,
        // tells the weapon the target has been hit and starts the explosion.
        foreach (WeaponTypes pWeapType in Enum.GetValues(typeof(WeaponTypes)))
        {
            if (other.name == pWeapType.ToString())
            {
                Weapon pWeap = other.transform.parent.GetComponent<Weapon>();                                                                          // Get weapon component
                if (pWeap != null)
                {
                    if (pWeap.CanDamage())
                    {
                        pWeap.HitTarget();                                                                                                              // Call hit on target
                        m_pAnims.StartExploding();
                        // This state makes the explosion animation's wall callback do no damage.
                        m_pState = State.DestroyedByPlayer;
                    }
                }
            }
        }
    }
}
